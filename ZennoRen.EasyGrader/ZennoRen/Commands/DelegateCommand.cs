using System;
using System.Windows.Input;

namespace ZennoRen.Commands
{
    /// <summary>
    /// Command that runs the given action; it can always execute.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action mExecute;

        public DelegateCommand(Action execute)
        {
            mExecute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => mExecute();
    }

    /// <summary>
    /// Command that runs the given action with the command parameter; it can always execute.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> mExecute;

        public DelegateCommand(Action<T> execute)
        {
            mExecute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => mExecute((T)parameter);
    }
}
