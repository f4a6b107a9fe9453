/*
 * An empty ComponentBase subclass with no behavior of its own.
 */
using Shark;
using UnityEngine;

public class SpSignPanel : ComponentBase
{
}
