/*
 * Serves one connection whose wire protocol is either set by the local side or picked from the
 * first byte the peer sends. Outgoing messages are serialized to the binary format and, for the
 * two WebSocket protocols, wrapped in frames before going to SendBytes. Incoming bytes go to a
 * deserializer chosen when the protocol is set, and it hands finished messages back through the
 * MessageHandler base. While the protocol is still Auto, incoming bytes may instead form an HTTP
 * request. A WebSocket upgrade request gets a handshake reply and switches the protocol; any other
 * request is offered to GetHttpReply, and then the connection is closed. A protocol must be set
 * before Send is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Security;
using System.Security.Cryptography;
using System.IO;


namespace PlayerIOClient.Internal
{
    using Protocol = ConnectionType;
    internal abstract class SocketServer : MessageHandler
    {
        /// <summary>
        /// Starts as Auto, meaning no protocol is set yet: Send throws, and received bytes are read
        /// as a protocol choice or as an HTTP request.
        /// </summary>
        private Protocol _protocol = Protocol.Auto;
        public Protocol Protocol { get { return _protocol; } }

        /// <summary>
        /// One serializer is shared by every send; for the Binary protocol it also serves as the
        /// deserializer.
        /// </summary>
        private MessageSerializer serializer = new MessageSerializer();
        /// <summary>
        /// Stays null until a protocol is set, and then setProtocol picks it.
        /// </summary>
        private MessageDeserializer deserializer;

        /// <summary>
        /// Refuses big-endian hosts: the type initializer throws there, so every use of the class
        /// on such a host fails.
        /// </summary>
        static SocketServer()
        {
            if (!BitConverter.IsLittleEndian)
                throw new Exception("You can't run the socket library on big endian machines: we only currently support running on little endian machines.");
        }

        /// <summary>
        /// Tells the peer which protocol follows by sending its value as one raw, unframed byte. It
        /// then switches to that protocol locally without firing OnAutoProtocolSelection. The
        /// receiving side reads that byte in its Auto branch.
        /// </summary>
        public void SendProtocolSelection(Protocol newProtocol)
        {
            this.SendBytes(new byte[] { (byte)newProtocol });
            this.setProtocol(newProtocol, false);
        }

        /// <summary>
        /// Records the protocol and picks the deserializer for it; for any value other than the
        /// three listed, the deserializer is left as it was. Only selections made from received
        /// data notify OnAutoProtocolSelection.
        /// </summary>
        private void setProtocol(Protocol newProtocol, bool isAutoSelection)
        {
            _protocol   = newProtocol;
            switch (this.Protocol)
            {
                case Protocol.Binary:
                    this.deserializer = serializer;
                    break;
                case Protocol.WebsocketRfc6544Binary:
                case Protocol.WebsocketV76Base64:
                    // WebSocket frames wrap the same binary format.
                    this.deserializer = new WebsocketDeserializer(newProtocol == Protocol.WebsocketV76Base64);
                    break;
            }
            if (isAutoSelection)
            {
                OnAutoProtocolSelection(newProtocol);
            }
        }

        public void Send(Message message)
        {
            // The message is counted before it is serialized, so it is counted even when the Auto
            // case throws.
            PerfCounters.Sent(0, 1);
            Message.Segment segment = null;
            switch (this.Protocol)
            {
                case Protocol.Binary:
                    // The binary form is cached on the message itself, so sending one message on
                    // several Binary connections serializes it only once. WebSocket framing, by
                    // contrast, is rebuilt on every send.
                    if (message.SerializedCache_Binary == null)
                    {
                        using (var stream = new ByteStreamWriter())
                        {
                            serializer.Serialize(message, stream);
                            message.SerializedCache_Binary = new Message.Segment(stream.GetBytes());
                        }
                    }
                    segment = message.SerializedCache_Binary;
                    break;

                case Protocol.WebsocketRfc6544Binary:
                case Protocol.WebsocketV76Base64:
                    using (var stream = new ByteStreamWriter())
                    {
                        serializer.Serialize(message, stream);
                        segment = new Message.Segment(WebsocketDeserializer.Frame(this.Protocol == Protocol.WebsocketV76Base64, stream.GetBytes()));
                    }
                    break;

                case Protocol.Auto:
                    throw new Exception("You can't send from a connection with Auto Protocol. First set the protcol to the desired type.");
            }
            SendBytes(segment.Array, segment.Start, segment.Count);
        }

        public override void ReceivedBytes(byte[] buffer, int start, int count)
        {
            receivedBytes(buffer, start, count);
        }

        /// <summary>
        /// This is public so the Auto branch can feed the rest of a buffer back in after reading
        /// the protocol byte. Once a protocol is set, all bytes go straight to the deserializer.
        /// </summary>
        public void receivedBytes(byte[] buffer, int start, int count)
        {
            switch (this.Protocol)
            {
                case Protocol.Binary:      
                case Protocol.WebsocketRfc6544Binary: 
                case Protocol.WebsocketV76Base64:
                    try
                    {
                        // Any exception here is logged and the connection is closed, instead of
                        // the exception reaching the caller.
                        deserializer.Deserialize(buffer, start, count, this);
                    }
                    catch (Exception ex)
                    {
                        LogWarn("Unhandled exception while deserializing message from client@" + RemoteEndPoint + ", disconnecting.", ex);
                        this.Disconnect();
                    }
                    break;

                case Protocol.Auto:
                    // An empty read leaves the protocol at Auto.
                    if (count < 1)
                        break;
                    // The first byte of the stream names the protocol; the bytes after the start of
                    // an HTTP request belong to that request.
                    Protocol receivedProtocol = httpRequest != null ? Protocol.Http : (Protocol)buffer[start];
                    // A first byte that matches none of the cases is dropped, and the protocol
                    // stays Auto.
                    switch (receivedProtocol)
                    {
                        case Protocol.Binary:
                        case Protocol.WebsocketRfc6544Binary:
                        case Protocol.WebsocketV76Base64:
                            this.setProtocol(receivedProtocol, true);
                            // Example: a five-byte buffer at start 0 whose first byte is Binary
                            // sets the protocol, then passes bytes 1 to 4 back in, and these now
                            // reach the deserializer.
                            if (count > 1)
                                receivedBytes(buffer, start + 1, count - 1);
                            break;
                        // This case is also reached for every read once an HTTP request has begun,
                        // whatever the read's first byte is.
                        case Protocol.Http:
                            if (httpRequest == null)
                                httpRequest = new HttpHandler();
                            // AddBytes accumulates bytes across reads. The request is handled only
                            // when it returns true; otherwise the bytes wait for more data.
                            if (httpRequest.AddBytes(buffer, start, count))
                            {
                                string value = "";
                                // Header names are looked up in lower case, and the upgrade value
                                // is compared ignoring case.
                                if (httpRequest.Headers.TryGetValue("upgrade", out value) && string.Compare(value, "websocket", true) == 0)
                                {
                                    try
                                    {
                                        using (var stream = new MemoryStream(2048))
                                        {
                                            // The writer uses UTF-8 without a byte-order mark, so
                                            // no extra bytes come before the status line.
                                            using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
                                            {
                                                // HTTP lines end in CR LF on every host.
                                                writer.NewLine = "\r\n";
                                                Dictionary<string, string> headers = httpRequest.Headers;
                                                writer.WriteLine("HTTP/1.1 101 WebSocket Protocol Handshake");
                                                writer.WriteLine("Upgrade: websocket");
                                                writer.WriteLine("Connection: Upgrade");
                                                if (headers.ContainsKey("origin"))
                                                    writer.WriteLine("Sec-WebSocket-Origin: " + headers["origin"]);
                                                // A missing host header throws here, and the catch
                                                // below then closes the connection.
                                                writer.WriteLine("Sec-WebSocket-Location: ws://" + headers["host"] + httpRequest.Resource);

                                                string protocol = null;
                                                if (headers.TryGetValue("sec-websocket-protocol", out protocol))
                                                    writer.WriteLine("Sec-WebSocket-Protocol: " + protocol);

                                                // A Sec-WebSocket-Key header marks an RFC 6455
                                                // client. The accept value is the Base64 SHA-1 of
                                                // the key joined with the fixed GUID that standard
                                                // defines.
                                                if (headers.ContainsKey("sec-websocket-key"))
                                                {
                                                    string clientKeyResponse = headers["sec-websocket-key"] + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
                                                    string responseKey = System.Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(clientKeyResponse)));
                                                    writer.WriteLine("Sec-WebSocket-Accept: " + responseKey);
                                                    writer.WriteLine("");
                                                    writer.Flush();
                                                    setProtocol(Protocol.WebsocketRfc6544Binary, true);
                                                }
                                                else
                                                {
                                                    writer.WriteLine(""); //empty line
                                                    // Flushing now puts the header text into the stream
                                                    // before the 16-byte MD5 answer is written straight
                                                    // to it below. Without this flush, the answer would
                                                    // land ahead of the header text still held in the
                                                    // writer's buffer.
                                                    writer.Flush();

                                                    //Hixie-76, old draft
                                                    byte[] challengeResponse = new byte[16];
                                                    // Bytes 8 to 15 of the challenge come from the eight
                                                    // bytes that follow the headers; bytes 0 to 7 come
                                                    // from the two keys.
                                                    httpRequest.Body.Read(challengeResponse, 8, 8);
                                                    this.addKeyBytes(challengeResponse, 0, headers["sec-websocket-key1"]);
                                                    this.addKeyBytes(challengeResponse, 4, headers["sec-websocket-key2"]);

                                                    // The MD5 digest of the full 16-byte challenge is
                                                    // the answer sent back to the old-draft client.
                                                    byte[] result = MD5.Create().ComputeHash(challengeResponse);
                                                    stream.Write(result, 0, result.Length);
                                                    setProtocol(Protocol.WebsocketV76Base64, true);
                                                }
                                                // The handshake reply goes out raw through SendBytes
                                                // rather than Send, so it is not framed even though
                                                // the protocol has already switched.
                                                SendBytes(stream.ToArray());
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A missing key header, a key with no digits or a key with
                                        // no spaces all end up here and close the connection.
                                        LogWarn("Invalid WebSocket handshake from client@" + RemoteEndPoint + ", disconnecting.", ex);
                                        this.Disconnect();
                                    }
                                }
                                else
                                {
                                    // Requests that are not WebSocket upgrades go to GetHttpReply.
                                    // With its default of null, nothing is sent before the
                                    // disconnect below.
                                    HttpReply httpReply = GetHttpReply(httpRequest);
                                    if (httpReply != null)
                                    {
                                        using (var stream = new MemoryStream(2048))
                                        {
                                            using (var writer = new StreamWriter(stream))
                                            {
                                                writer.NewLine = "\r\n";
                                                writer.WriteLine("HTTP/1.1 200 OK");
                                                // These headers overwrite any the reply set under
                                                // the same names. Content-Length counts the content
                                                // bytes, and Date uses the RFC 1123 format.
                                                httpReply.Headers["Cache-Control"] = "private";
                                                httpReply.Headers["Content-Type"] = httpReply.ContentType;
                                                httpReply.Headers["Server"] = "GameServer";
                                                httpReply.Headers["Connection"] = "close";
                                                httpReply.Headers["Date"] = DateTime.UtcNow.ToString("R", CultureInfo.InvariantCulture);
                                                httpReply.Headers["Content-Length"] = httpReply.Content.Length.ToString();

                                                foreach (var header in httpReply.Headers)
                                                {
                                                    writer.Write(header.Key);
                                                    writer.Write(": ");
                                                    writer.WriteLine(header.Value);
                                                }
                                                writer.WriteLine();
                                                // Flushed so the header text sits in the stream
                                                // before the content bytes are written straight to
                                                // it.
                                                writer.Flush();

                                                stream.Write(httpReply.Content, 0, httpReply.Content.Length);
                                                SendBytes(stream.ToArray());
                                            }
                                        }
                                    }
                                    // A plain HTTP connection is closed after one request, whether
                                    // or not it was answered, in line with the Connection: close
                                    // header.
                                    Disconnect();
                                }
                            }
                            break;
                    }
                    break;
            }
        }


        /// <summary>
        /// Turns a Hixie-76 key into four big-endian bytes: the key's digits are read as one number
        /// and divided by the key's count of spaces, with truncation. Example: the key "1 2 3 4"
        /// gives 1234 / 3 = 411, written as 00 00 01 9B. A key with no digits or no spaces throws,
        /// and the handshake catch handles it.
        /// </summary>
        private void addKeyBytes(byte[] challengeResponse, int position, string key)
        {
            char[] keyChars = key.ToCharArray();
            long keyNumber = Int64.Parse(new String(Array.FindAll<char>(keyChars, (c) => (c >= '0' && c <= '9'))));
            int keyResult = (int)(keyNumber / Array.FindAll<char>(keyChars, (c) => (c == ' ')).Length);
            var tmp = BitConverter.GetBytes(keyResult);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(tmp);//needs to be big endian
            Array.Copy(tmp, 0, challengeResponse, position, 4);
        }
        /// <summary>
        /// This method is called by any auto protocol selection socket when the protocol is automatically selected.
        /// </summary>
        public virtual void OnAutoProtocolSelection(Protocol selectedProtocol)
        {
        }

        #region Http
        /// <summary>
        /// This is the traditional way to receive a message from a client-request over HTTP: the client sends its data, waits for a response and closes the socket.
        /// So we have to wait for a complete HTTP-request. 
        /// </summary>
        HttpHandler httpRequest = null;

        /// <summary>
        /// Override this to answer plain HTTP requests. Returning null sends nothing, and the
        /// connection is then closed.
        /// </summary>
        public virtual HttpReply GetHttpReply(HttpHandler request)
        {
            return null;
        }
        #endregion
    }
}
