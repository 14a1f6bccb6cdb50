namespace VALNOTEC.BELROTIX.CommandLineUtils.Abstractions
{
    public class CommandInvoker
    {
        private readonly ICommandFactory factory;

        public CommandInvoker(ICommandFactory factory)
        {
            this.factory = factory;
        }

        public CommandResult Invoke(ICommandContext context)
        {
            return factory.CreateCommand(context.CommandName).Run(context);
        }
    }
}
