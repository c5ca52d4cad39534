/*
 * Holds an empty entry point, so running the program does nothing.
 */
namespace HelloSelenium 
{
    class Program
    {
        static void Main(string[] args)
        {
            
        }

    }
}
