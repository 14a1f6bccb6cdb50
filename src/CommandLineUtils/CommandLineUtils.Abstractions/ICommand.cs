namespace VALNOTEC.BELROTIX.CommandLineUtils.Abstractions
{
    public interface ICommand
    {
        CommandResult Run(ICommandContext context);
    }
}
