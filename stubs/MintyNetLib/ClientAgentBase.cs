// Stand-in for the MintyNetLib network library's client: sends each named request to the game-server
// stand-in in this process and measures the round trip.
using System.Diagnostics;

namespace MintyNetLib
{
    public class ClientAgentBase
    {
        /// <summary>Milliseconds the last request's round trip took.</summary>
        public float Latency { get; private set; }

        /// <summary>Sends the request with its arguments and returns the server's answer code (0 success).</summary>
        public int Request(string name, params object[] args)
        {
            Stopwatch watch = Stopwatch.StartNew();
            int answer = GameServer.Answer(name + " " + string.Join(" ", args));
            Latency = (float)watch.Elapsed.TotalMilliseconds;
            return answer;
        }
    }
}
