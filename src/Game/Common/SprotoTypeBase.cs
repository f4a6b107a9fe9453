namespace SprotoType
{
    /// <summary>The sproto message namespace that the KaiFu and pay-prompt files import; this hotfix speaks protobuf, so it holds only the base of such a type: its tag.</summary>
    public abstract class SprotoTypeBase
    {
        public int Tag { get; protected set; }
    }
}
