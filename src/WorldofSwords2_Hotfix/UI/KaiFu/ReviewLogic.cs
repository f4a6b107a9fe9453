/*
 * Small popup with two buttons: one closes the UI, the other calls ChanConnector.StoreReview.
 */
using Shark;
using UnityEngine;

public class ReviewLogic : ComponentBase
{
    private UIButton m_CloseBtn;
    private UIButton m_GoToBtn;


    public override void Awake()
    {
        InitSpec();
    }


    private void InitSpec()
    {
        AttributeList alist = GetAttrList();

        // Button 0 closes and button 1 opens the review, so the prefab order must match.
        m_CloseBtn = alist.m_lstUIButton[0];
        m_GoToBtn = alist.m_lstUIButton[1];

        m_CloseBtn.onClick.Add(new EventDelegate(CloseBtnOnClick));
        m_GoToBtn.onClick.Add(new EventDelegate(GoToStoreBtnOnClick));

    }

    private void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        UIManager.CloseUI(859);
    }

    private void GoToStoreBtnOnClick()
    {
        // Plays no click sound, unlike the close button.
        ChanConnector.StoreReview();
    }
}
