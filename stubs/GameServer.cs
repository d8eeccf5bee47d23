// Stand-in for the game server: accepts every request, prints it on one line and answers 0 (success).
using System;

public static class GameServer
{
    public static int Answer(string request)
    {
        Console.WriteLine("server: " + request.TrimEnd());
        return 0;
    }
}
