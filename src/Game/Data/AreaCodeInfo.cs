using System.Collections.Generic;

/// <summary>The phone area codes the SDK returns (JSON) for the phone binding.</summary>
public class AreaCodeInfo
{
    public List<AreaCode> list = new List<AreaCode>();

    public class AreaCode
    {
        public string name;
        public string code;
    }
}
