using System;
using System.Windows.Input;

namespace Quarovan.PipingDoorlatendheidRekentool.app.Commands
{
    /// <inheritdoc />
    /// <summary>
    /// <para>This is a simple class that implements the <see cref="T:System.Windows.Input.ICommand" /></para>
    /// <para>https://msdn.microsoft.com/en-us/library/system.windows.input.icommand(v=vs.110).aspx</para>
    /// </summary>
    public class RelayCommand : ICommand
    {
        /// <summary>
        /// The execute body.
        /// </summary>
        private readonly Action<object> execute;

        /// <summary>
        /// The can execute predicate.
        /// </summary>
        private readonly Predicate<object> canExecute;

        /// <summary>Initializes a new instance of the <see cref="RelayCommand"/> class.</summary>
        /// <param name="execute">The execute.</param>
        public RelayCommand(Action<object> execute) : this(execute, null)
        {
            // no implementation 
        }

        /// <summary>Initializes a new instance of the <see cref="RelayCommand"/> class.</summary>
        /// <param name="execute">The execute.</param>
        /// <param name="canExecute">The can execute.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            // Fails at construction so a missing action does not surface later as a null call on
            // Execute.
            if (execute == null)
            {
                throw new ArgumentNullException(nameof(execute));
            }

            this.execute = execute;
            this.canExecute = canExecute;
        }

        /// <inheritdoc />
        /// <summary>
        /// Defines the method that determines whether the command can execute in its current state.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        /// <returns>
        /// true if this command can be executed; otherwise, false.
        /// </returns>
        public bool CanExecute(object parameter)
        {
            // Without a predicate the command can always execute.
            return this.canExecute == null || this.canExecute.Invoke(parameter);
        }
        
        /// <inheritdoc />
        /// <summary>Occurs when changes occur that affect whether or not the command should execute.</summary>
        public event EventHandler CanExecuteChanged
        {
            // Hooking RequerySuggested lets WPF re-query CanExecute on its own input events
            // without the command raising anything.
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

       
        /// <inheritdoc />
        /// <summary>
        /// Defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        public void Execute(object parameter)
        {
            this.execute.Invoke(parameter);
        }
    }
}
