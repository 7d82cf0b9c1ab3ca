/*
 * Defines the step that turns a range of received bytes into messages for a handler.
 */
namespace PlayerIOClient.Internal
{
    internal abstract class MessageDeserializer
    {
        public abstract void Deserialize(byte[] bytes, int start, int count, MessageHandler messageHandler);

    }
}
