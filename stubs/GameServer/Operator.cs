// Stand-in for the real game server's GM tools: the operator's console on the server's standard input.
// One line per push that the client registers and that nothing else sends: "<line> <args...>", sent to every
// player logged in now. README lists the lines.
using System;
using System.Collections.Generic;

namespace GameServer
{
    partial class Session
    {
        // line name -> what it pushes to one logged-in session, given the line's arguments.
        static readonly Dictionary<string, Action<Session, string[]>> Lines = new Dictionary<string, Action<Session, string[]>>();

        static void Line(string name, Action<Session, string[]> push)
        {
            Lines[name] = push;
        }

        public static void Operate(Host host, string line)
        {
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            Action<Session, string[]> push;
            if (words.Length == 0 || !Lines.TryGetValue(words[0], out push))
            {
                Console.WriteLine("GameServer: unknown console line; lines: " + string.Join(", ", Lines.Keys));
                return;
            }
            string[] args = words[1..];
            try
            {
                lock (host.sync)
                {
                    foreach (Session session in host.sessions.ToArray())
                    {
                        if (session._player != null)
                        {
                            push(session, args);
                        }
                    }
                }
            }
            catch (Exception e) // an operator's typo (a word where a number goes) must not stop the server
            {
                Console.WriteLine("GameServer: cannot push " + line + ": " + e.Message);
                return;
            }
            Console.WriteLine("GameServer: pushed " + words[0]);
        }
    }
}
