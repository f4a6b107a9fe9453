namespace Shark
{
    /// <summary>
    /// Which handler takes each server message; NetworkSystem.Init registers them.
    /// </summary>
    public static class MsgHandlerRegister
    {
        public static void RegisterAll(NetworkSystem network)
        {
            network.RegisterHandler(typeof(Msg_Pong), MsgPongHandler.Execute);
        }
    }
}
