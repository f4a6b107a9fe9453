using UnityEngine;

/// <summary>Ids of the shader properties that the UI sets on model renderers.</summary>
public static class ShaderProp
{
    public static readonly int GrayRange = Shader.PropertyToID("_GrayRange");
    public static readonly int GrayPow = Shader.PropertyToID("_GrayPow");
}
