using System;
using System.Collections.Generic;
using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
    /// <summary>
    /// A base <c>ICommand</c> implementation that executes other <c>ICommand</c>s.
    /// <P>
    /// An <c>MacroCommand</c> maintains an list of 
    /// <c>ICommand</c> Class references called <i>SubCommands</i>.</P>
    /// <P>
    /// When <c>execute</c> is called, the <c>MacroCommand</c> 
    /// instantiates and calls <c>execute</c> on each of its <i>SubCommands</i> turn.
    /// Each <i>SubCommand</i> will be passed a reference to the original 
    /// <c>INotification</c> that was passed to the <c>MacroCommand</c>'s 
    /// <c>execute</c> method.</P>
    /// <P>
    /// Unlike <c>SimpleCommand</c>, your subclass
    /// should not override <c>execute</c>, but instead, should 
    /// override the <c>InitializeMacroCommand</c> method, 
    /// calling <c>AddSubCommand</c> once for each <i>SubCommand</i>
    /// to be executed.</P>
    /// <P>
    /// Note that <i>SubCommand</i>s may be any <c>ICommand</c> implementor,
    /// <c>MacroCommand</c>s may easily be nested within other <c>MacroCommand</c>s
    /// to arbitrary depth.</P>
    /// </summary>
    public class MacroCommand : Notifier, ICommand
    {
        /// <summary>
        /// Local reference to the subcommands list.
        /// </summary>
        private IList<Type> m_subCommands;

        /// <summary>
        /// Constructs an MacroCommand.
        /// <P>
        /// You should not need to define a constructor,
        /// instead, override the <c>InitializeMacroCommand</c>
        /// method.</P>
        /// <P>
        /// If your subclass does define a constructor, be
        /// sure to call <c>base()</c>.</P>
        /// </summary>
        public MacroCommand()
        {
            // The list must exist before InitializeMacroCommand, because overrides call
            // AddSubCommand from this base constructor, before the subclass constructor body runs.
            m_subCommands = new List<Type>();
            InitializeMacroCommand();
        }

        /// <summary>
        /// Execute this <c>MacroCommand</c>'s <c>ICommand</c>s.
        /// <P>
        /// The <c>SubCommands</c> will be called in First In/First Out (FIFO) 
        /// order.
        /// </summary>
        /// <param name="notification">
        /// The <c>INotification</c> object to be passed to each <c>ICommand</c> 
        /// that is excuted.
        /// </param>
        public virtual void Execute(INotification notification)
        {
            // Each type is removed once it has run, so a second Execute on the same instance runs
            // nothing.
            while (m_subCommands.Count > 0)
            {
                Type commandType = m_subCommands[0];

                // Each type needs a public parameterless constructor and gets a new instance every
                // time; a type that is not an ICommand is created and then skipped.
                Object commandInstance = Activator.CreateInstance(commandType);
                if (commandInstance is ICommand)
                {
                    ((ICommand)commandInstance).Execute(notification);
                }

                // Removed only after running, so if a subcommand throws, it and all later ones
                // stay in the list.
                m_subCommands.RemoveAt(0);
            }
        }

        #region Protected Methods

        /// <summary>
        /// Initialize the <c>MacroCommand</c>.
        /// <P>
        /// In your subclass, override this method to
        /// initialize the <c>MacroCommand</c>'s subcommand
        /// list with <c>ICommand</c> class references
        /// like this:</P>
        /// <code>
        ///    // Initialize MyMacroCommand
        ///    override protected void InitializeMacroCommand() 
        ///    {
        ///        AddSubCommand( typeof(com.me.myapp.controller.FirstCommand) );
        ///        AddSubCommand( typeof(com.me.myapp.controller.SecondCommand) );
        ///        AddSubCommand( typeof(com.me.myapp.controller.ThirdCommand) );
        ///    }
        /// </code>
        /// <P>
        /// Note that subcommands may be any <c>ICommand</c> implementor,
        /// so <c>MacroCommands</c> may easily be nested if need be.</P>
        /// </summary>
        protected virtual void InitializeMacroCommand()
        {
        }

        /// <summary>
        /// Add a <i>SubCommand</i>.
        /// <P>
        /// The <i>SubCommands</i> will be called in First In/First Out (FIFO) 
        /// order.</P>
        /// </summary>
        /// <param name="commandType">
        /// A <c>Type</c> object reference to a class that implements the
        /// <c>ICommand</c> interface.
        /// </param>
        protected void AddSubCommand(Type commandType)
        {
            // The type is not checked here, and a duplicate is kept and runs twice.
            m_subCommands.Add(commandType);
        }
        #endregion
    }
}
