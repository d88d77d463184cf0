// Stand-in for the device, which these machines lack: it plays the device's side of the
// uploader's TCP protocol on 127.0.0.1 and keeps the files it receives in a folder in place of the
// SD card. It is not the device's firmware.
//
//     mono Device.exe PORT FOLDER USER PASSWORD
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Device
{
    static class Program
    {
        const byte ACK = 0x06, NAK = 0x15, LF = 0x0A;
        const int BlockSize = 4308;

        static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.WriteLine("usage: mono Device.exe PORT FOLDER USER PASSWORD");
                return 1;
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("Listening on 127.0.0.1:{0}, folder {1}", args[0], args[1]);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try
                    {
                        Serve(client.GetStream(), args[1], args[2], args[3]);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Session broken: " + ex.Message);
                    }
                }
                Console.WriteLine("Connection closed");
            }
        }

        static void Serve(NetworkStream stream, string folder, string user, string password)
        {
            Console.WriteLine("Connected");
            stream.WriteByte(ACK);
            if (ReadByte(stream) != ACK) throw new InvalidDataException("no 0x06 from the client");

            string login = ReadLine(stream);
            if (login != user + ":" + password)
            {
                Console.WriteLine("Authorization refused");
                stream.WriteByte(NAK);
                return;
            }
            stream.WriteByte(ACK);
            Console.WriteLine("Authorized");

            string function = ReadLine(stream);
            if (function != "F" && function != "L" && function != "R")
            {
                Console.WriteLine("Unknown function " + function);
                stream.WriteByte(NAK);
                return;
            }
            stream.WriteByte(ACK);
            Console.WriteLine("Function " + function);

            if (function == "F") ReceiveFiles(stream, folder);
            else if (function == "L") ListFiles(stream, folder);
            else Console.WriteLine("Restart: the device restarts (the stand-in only reports it)");
        }

        // Each file: its name, 8 bytes of length and 0x0A, then the data, with 0x06 after every full
        // block and once more when all of it is in. A line END ends the session.
        static void ReceiveFiles(NetworkStream stream, string folder)
        {
            string name;
            while ((name = ReadLine(stream)) != "END")
            {
                stream.WriteByte(ACK);
                long length = BitConverter.ToInt64(ReadBytes(stream, 8), 0);
                if (ReadByte(stream) != LF) throw new InvalidDataException("no 0x0A after the file length");
                stream.WriteByte(ACK);
                Console.WriteLine("Receiving {0}, {1} bytes", name, length);

                using (FileStream file = File.Create(Path.Combine(folder, name)))
                {
                    for (long received = 0; received < length; )
                    {
                        byte[] block = ReadBytes(stream, (int)Math.Min(BlockSize, length - received));
                        file.Write(block, 0, block.Length);
                        received += block.Length;
                        if (block.Length == BlockSize) stream.WriteByte(ACK);
                    }
                }
                stream.WriteByte(ACK);
                Console.WriteLine("Stored " + name);
            }
            Console.WriteLine("END of the transfer");
        }

        // One line "name size" for each file, then END.
        static void ListFiles(NetworkStream stream, string folder)
        {
            string[] files = Directory.GetFiles(folder);
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
                WriteLine(stream, string.Format("{0} {1}", Path.GetFileName(file), new FileInfo(file).Length));
            WriteLine(stream, "END");
            Console.WriteLine("Listed {0} files", files.Length);
        }

        static int ReadByte(NetworkStream stream)
        {
            int value = stream.ReadByte();
            if (value < 0) throw new EndOfStreamException("the client closed the connection");
            return value;
        }

        static byte[] ReadBytes(NetworkStream stream, int count)
        {
            byte[] bytes = new byte[count];
            for (int done = 0; done < count; )
            {
                int read = stream.Read(bytes, done, count - done);
                if (read == 0) throw new EndOfStreamException("the client closed the connection");
                done += read;
            }
            return bytes;
        }

        static string ReadLine(NetworkStream stream)
        {
            List<byte> line = new List<byte>();
            for (int value; (value = ReadByte(stream)) != LF; ) line.Add((byte)value);
            return Encoding.Default.GetString(line.ToArray());
        }

        static void WriteLine(NetworkStream stream, string line)
        {
            byte[] bytes = Encoding.Default.GetBytes(line + "\n");
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
