/*
 * Entry point: the controller's Run result becomes the process exit code, 0 or 1.
 */
namespace VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp
{
    class Program
    {
        static int Main(string[] args)
        {
            ConsoleApplicationController controller = new ConsoleApplicationController();

            return controller.Run(args);
        }
    }
}
