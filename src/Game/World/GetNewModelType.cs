namespace Games.GlobeDefine
{
    /// <summary>The kind of model that the "new model obtained" window shows.</summary>
    public enum GetNewModelType
    {
        NewModel_Mount = 0,
        NewModel_Wing = 1,
    }
}
