using System;
using System.IO;
using ProtoBuf.Meta;

namespace Shark
{
    /// <summary>
    /// A message on the wire is one frame: the length of what follows (4 bytes, big-endian),
    /// the message id (2 bytes, big-endian) and the protobuf body.
    /// </summary>
    public static class MessageCodec
    {
        public const int LengthSize = 4;
        public const int IdSize = 2;

        public static byte[] Encode(object msg)
        {
            ushort id;
            if (!MessageRegistry.TryGetId(msg.GetType(), out id))
            {
                LogModule.ErrorLog("MessageCodec: no message id for " + msg.GetType().Name);
                return null;
            }
            MemoryStream stream = new MemoryStream();
            stream.SetLength(LengthSize + IdSize);
            stream.Position = LengthSize + IdSize;
            RuntimeTypeModel.Default.Serialize(stream, msg);
            byte[] frame = stream.ToArray();
            int length = frame.Length - LengthSize;
            frame[0] = (byte)(length >> 24);
            frame[1] = (byte)(length >> 16);
            frame[2] = (byte)(length >> 8);
            frame[3] = (byte)length;
            frame[4] = (byte)(id >> 8);
            frame[5] = (byte)id;
            return frame;
        }

        /// <summary>
        /// Decodes one whole frame; a short frame, an unknown id or a body that does not parse is logged and gives null.
        /// </summary>
        public static object Decode(byte[] frame)
        {
            if (frame.Length < LengthSize + IdSize)
            {
                LogModule.ErrorLog("MessageCodec: short frame of " + frame.Length + " bytes skipped");
                return null;
            }
            int length = (frame[0] << 24) | (frame[1] << 16) | (frame[2] << 8) | frame[3];
            if (length < IdSize || frame.Length < LengthSize + length)
            {
                LogModule.ErrorLog("MessageCodec: short frame skipped, length " + length + " in " + frame.Length + " bytes");
                return null;
            }
            ushort id = (ushort)((frame[4] << 8) | frame[5]);
            Type type = MessageRegistry.GetType(id);
            if (type == null)
            {
                LogModule.ErrorLog("MessageCodec: unknown message id " + id + " skipped");
                return null;
            }
            try
            {
                return RuntimeTypeModel.Default.Deserialize(new MemoryStream(frame, LengthSize + IdSize, length - IdSize), type);
            }
            catch (Exception e)
            {
                LogModule.ErrorLog("MessageCodec: " + type.Name + " skipped, its body does not parse: " + e.Message);
                return null;
            }
        }
    }
}
