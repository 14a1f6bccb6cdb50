namespace VALNOTEC.BELROTIX.CommandLineUtils.Abstractions
{
    public interface ICommandFactory
    {
        ICommand CreateCommand(string commandName);
    }
}
