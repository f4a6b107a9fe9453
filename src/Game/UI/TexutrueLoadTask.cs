using UnityEngine;

/// <summary>
/// The load of a texture into a UITexture (a background, a loading picture); the finish delegate gets the texture.
/// Nothing is set on a UITexture that is gone.
/// </summary>
public class TexutrueLoadTask : LoadTask
{
    public delegate void OnTextureLoadDelegate(Texture texture, object param);

    public readonly string m_strPath;
    private readonly UITexture m_Texture;
    private readonly OnTextureLoadDelegate m_delFinish;
    private readonly object m_Param;

    public TexutrueLoadTask(string strPath, UITexture texture, OnTextureLoadDelegate delFinish = null, object param = null)
    {
        m_strPath = strPath;
        m_Texture = texture;
        m_delFinish = delFinish;
        m_Param = param;
    }

    public override void Execute()
    {
        Texture texture = Resources.Load<Texture>(m_strPath);
        if (texture == null)
        {
            LogModule.ErrorLog("TexutrueLoadTask: no texture " + m_strPath);
            return;
        }
        if (m_Texture != null)
        {
            m_Texture.mainTexture = texture;
        }
        if (m_delFinish != null)
        {
            m_delFinish(texture, m_Param);
        }
    }
}
