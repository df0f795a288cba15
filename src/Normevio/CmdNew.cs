/*
 * Builds and checks a framed command. A frame is an 8-byte header (start byte, command id, action,
 * data type, 4-byte payload length), then the payload, then a 32-byte hash over everything before
 * it. ToArray produces the outgoing frame. AnalyseResponseAndGetData takes the reply to that same
 * command, checks its framing and hash, checks that it echoes this command's id, action and data
 * type, and returns the payload. A CmdNew instance is therefore built before sending and kept in
 * order to read its own reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Normevio
{
    public class CmdNew
    {
        public CmdAction Action { get; private set; }
        public CmdDataType DataType { get; private set; }
        public byte CmdId { get; private set; }
        public byte[] Data { get; private set; }

        public const byte cmdnew_start_byte = 0x01;

        public CmdNew(byte cmdId, CmdAction action, CmdDataType datatype, byte[] data)
        {
            this.Action = action;
            this.DataType = datatype;
            this.Data = data;
            this.CmdId = cmdId;
        }

        public byte[] ToArray()
        {
            List<byte> frame = new List<byte>();

            // Data must not be null. An empty array gives a frame of header plus hash only, 40
            // bytes.
            int size = this.Data.Length;
            // BitConverter writes the length in the platform's byte order, and verify reads it
            // back with BitConverter in the same order.
            byte[] bSize = BitConverter.GetBytes(size);

            frame.Add(cmdnew_start_byte);
            frame.Add(this.CmdId);
            frame.Add((byte)Action);
            frame.Add((byte)DataType);
            frame.AddRange(bSize);

            if (size > 0)
                frame.AddRange(this.Data);

            // The hash covers the start byte through the payload. With 5 payload bytes it is taken
            // over 13 bytes, and the finished frame is 45 bytes long.
            byte[] hash = Sha256generator.SHA256.MessageSHA256(frame.ToArray());
            frame.AddRange(hash);
            
            return frame.ToArray();
        }

        public byte[] AnalyseResponseAndGetData(byte[] response) {
            // verify runs first, so the header fields are compared only after the framing and hash
            // are confirmed.
            verify(response);
            verifyResponse(response);

            // The 40 fixed bytes are the 8-byte header and the 32-byte hash. The payload starts at
            // offset 8.
            byte[] data = new byte[response.Length - 40];

            if (data.Length > 0)
            {                
                Array.Copy(response, 8, data, 0, data.Length);
            }

            return data;
        }

        private void verify(byte[] bytes)
        {
            #region 1 validate starting byte (cmdnew_start_byte)
            if (bytes[0] != cmdnew_start_byte)
            {
                throw new Exception("Invalid starting byte (" + BitConverter.ToString(new byte[] { cmdnew_start_byte }) + ")!");
            }
            #endregion

            #region 2 validate action
            try
            {
                CmdAction a = (CmdAction)bytes[2];
            }
            catch
            {
                throw new Exception("Unknown command action!");
            }
            #endregion

            #region 3 validate datatype
            try
            {
                CmdDataType t = (CmdDataType)bytes[3];
            }
            catch
            {
                throw new Exception("Unknown command type!");
            }
            #endregion

            if (bytes.Length < 40)
            {
                throw new Exception("Invalid length!");
            }
            
            byte[] bLength = new byte[4];
            Array.Copy(bytes, 4, bLength, 0, 4);

            int length = BitConverter.ToInt32(bLength, 0);
            // Example: a 45-byte response must declare length 5. Its hash sits at bytes 13 to 44
            // and is recomputed over bytes 0 to 12.
            if (length != bytes.Length - 40)
            {
                throw new Exception("Invalid length!");
            }

            byte[] hash = new byte[32];
            Array.Copy(bytes, 8 + length, hash, 0, 32);

            byte[] message = new byte[8 + length];
            Array.Copy(bytes, message, 8 + length);

            byte[] hash2 = Sha256generator.SHA256.MessageSHA256(message);
            if (!hash.SequenceEqual(hash2))
            {
                throw new Exception("Invalid hash!");
            }
        }

        private void verifyResponse(byte[] bytes)
        {
            // A reply must echo the request's id, action and data type byte for byte, so a reply
            // to a different command is rejected.
            if (bytes[1] != this.CmdId)
            {
                throw new Exception("Invalid response, the received CmdId is different than expected!");
            }

            if (bytes[2] != (byte)this.Action)
            {
                throw new Exception("Invalid response, the received CmdAction is different than expected!");
            }

            if (bytes[3] != (byte)this.DataType)
            {
                throw new Exception("Invalid response, the received CmdDataType is different than expected!");
            }
        }       

    }
}
