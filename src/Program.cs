// The start: Unity's first scene held what this creates.
public static class Program
{
    public static void Main(string[] args)
    {
    }
}
