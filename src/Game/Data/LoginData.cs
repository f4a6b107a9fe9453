using System.Collections.Generic;
using Shark;

/// <summary>The account logged in and the server lists of the login screen.</summary>
public class LoginData
{
    /// <summary>The account and the server it plays on.</summary>
    public class AccountData
    {
        public int m_nServerId = -1;
        public string m_account = "";
        public string m_accountName = "";
        public string m_strServerName = "";
    }

    private readonly Dictionary<int, Tab_fwqlist> m_SecServerList = new Dictionary<int, Tab_fwqlist>();
    private readonly AccountData m_AccData = new AccountData();

    /// <summary>The second server list the CDN gives, by server id.</summary>
    public Dictionary<int, Tab_fwqlist> SecServerList
    {
        get { return m_SecServerList; }
    }

    public AccountData AccData
    {
        get { return m_AccData; }
    }
}
