using System;
using System.Windows.Input;

namespace SkuGenerator.Commands
{
    /// <summary>
    /// Base of the commands the UI binds to; buttons ask CanExecute again whenever WPF suggests a
    /// requery.
    /// </summary>
    public abstract class CommandBase : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add
            {
                CommandManager.RequerySuggested += value;
            }
            remove
            {
                CommandManager.RequerySuggested -= value;
            }
        }

        public abstract bool CanExecute(object parameter);

        public abstract void Execute(object parameter);
    }
}
