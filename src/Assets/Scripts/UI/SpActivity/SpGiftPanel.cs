/*
 * Declares a panel component that adds nothing beyond ComponentBase.
 */
using UnityEngine;

public class SpGiftPanel : ComponentBase
{
}
