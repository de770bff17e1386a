using System;

/// <summary>
/// The host's command loop: reads commands from standard input until it ends.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        while (Console.ReadLine() != null)
        {
        }
        return 0;
    }
}
