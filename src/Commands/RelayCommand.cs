/*
 * Wraps delegates as WPF commands. Execute runs the stored action, and CanExecute runs the stored
 * predicate or answers true when none was given. The generic form casts the command parameter to T
 * before handing it to its own delegates, and overrides both methods.
 */
using System;

namespace SkuGenerator.Commands
{
    /// <summary>
    /// Command without a CommandParameter
    /// </summary>
    public class RelayCommand : CommandBase
    {
        #region Private Member
        /// <summary>
        /// 无参数的委托变量
        /// </summary>
        readonly Action _execute;
        readonly Func<bool> _canExecute;
        #endregion

        /// <summary>
        /// Command
        /// 无参数
        /// </summary>
        public RelayCommand()
        {

        }

        #region Constructor
        /// <summary>
        /// Command
        /// 接收一个无参数的委托变量
        /// </summary>
        /// <param name="execute"></param>
        public RelayCommand(Action execute)
            : this(execute, null)
        {
        }

        public RelayCommand(Action execute, Func<bool> canExecute)
        {
            // A null action is rejected here, at construction, rather than failing later on the
            // first Execute.
            if (execute == null)
                throw new ArgumentNullException("execute");
            _execute = execute;
            _canExecute = canExecute;
        }
        #endregion

        //此方法用于确定方法是否可以执行
        public override bool CanExecute(object parameter)
        {
            return _canExecute == null ? true : _canExecute();
        }
        /// <summary>
        /// 用于指定要执行的方法
        /// </summary>
        /// <param name="parameter">The parameter. must be null.</param>
        public override void Execute(object parameter)
        {
            _execute();
        }

    }

    public class RelayCommand<T> : RelayCommand
    {
        /// <summary>
        /// 带参的委托变量
        /// </summary>
        readonly Action<T> _execute = null;
        readonly Func<T, bool> _canExecute;

        public RelayCommand(Action<T> execute) : this(execute, null) { }
        public RelayCommand(Action<T> execute, Func<T, bool> canExecute)
        {
            if (execute == null)
                throw new ArgumentNullException("execute");
            _execute = execute;
            _canExecute = canExecute;
        }

        public override bool CanExecute(object parameter)
        {
            // The parameter is cast directly. A null parameter with a value-type T, or an object
            // of another type, throws at the cast.
            return _canExecute == null ? true : _canExecute((T)parameter);
        }

        public override void Execute(object parameter)
        {
            _execute((T)parameter);
        }
    }
}
