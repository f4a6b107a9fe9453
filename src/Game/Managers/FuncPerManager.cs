using System.Collections.Generic;
using Shark;

/// <summary>The functions of Tab_FunctionBase the game knows, read once the public tables are loaded.</summary>
public class FuncPerManager
{
    private readonly List<int> m_FunctionIds = new List<int>();

    public List<int> FunctionIds
    {
        get { return m_FunctionIds; }
    }

    public void InitFuncPerManager()
    {
        m_FunctionIds.Clear();
        m_FunctionIds.AddRange(DataInstance<Tab_FunctionBase>.Instance.GetData().Keys);
    }
}
