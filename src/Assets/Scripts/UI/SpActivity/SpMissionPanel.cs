/*
 * Declares a mission panel component with no members beyond ComponentBase.
 */
using UnityEngine;

public class SpMissionPanel : ComponentBase
{
}
