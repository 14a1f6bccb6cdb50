namespace VALNOTEC.BELROTIX.CommandLineUtils.Abstractions
{
    public interface ICommandContext
    {
        string CommandName { get; }

        T GetContextData<T>(string name);

        void SetContextData(string name, object value);
    }
}
