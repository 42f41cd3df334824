// Stand-in for the game server (see README): a console program.
public static class Program
{
    public static int Main(string[] args) { return 0; }
}
