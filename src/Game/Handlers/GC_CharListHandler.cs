/*
 * Copies the role list out of the packet and opens the role-selection window with it. Once the
 * window reports success, the callback finds the window's SelectRoleUILogic and hands it the list.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>The account's role list: opens the role selection (window 90) and fills it with the roles.</summary>
public class GC_CharListHandler
{
    public const int SelectRoleUIId = 90;

    public static void Execute(object msg)
    {
        GC_CharList data = msg as GC_CharList;
        if (data == null)
        {
            return;
        }
        // The callback captures this copy, not the packet's own list.
        List<CharListUnit> charList = new List<CharListUnit>(data.CharList);
        UIManager.ShowUI(SelectRoleUIId, delegate (bool bSuccess, object[] param)
        {
            // A failed open, a missing window or a window without SelectRoleUILogic drops the list
            // silently.
            if (!bSuccess)
            {
                return;
            }
            GameObject go = UIManager.GetUIByUIInfo(SelectRoleUIId);
            SelectRoleUILogic logic = go != null ? ComponentFactory.Inst.GetComponent<SelectRoleUILogic>(go) : null;
            if (logic != null)
            {
                logic.InitByCharList(charList);
            }
        });
    }
}
