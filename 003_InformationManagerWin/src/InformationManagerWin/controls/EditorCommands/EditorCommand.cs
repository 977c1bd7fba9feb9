/*
 * Adapts the main form's toolbar click handlers to the WPF ICommand interface, with one small
 * class per editor action. Each command keeps the MainForm passed to its constructor in the shared
 * base field. When executed, it calls a single handler on that form with null sender and event
 * arguments and ignores the command parameter. CanExecute returns true for every parameter, so
 * every command reports itself as always available.
 */
using MarkdownEdit;
using System;
using System.Windows.Input;

namespace InformationManagerWin.controls.EditorCommands
{
    /// <summary>
    /// Base for the editor commands: subclasses supply only a constructor that forwards the form,
    /// plus an Execute override.
    /// </summary>
    public abstract class AEditorCommand : ICommand
    {
        /// <summary>
        /// Form whose handlers the subclasses call. It is set once by the constructor and used
        /// without a null check, so a command built with a null form throws when executed.
        /// </summary>
        protected MainForm _control;

        /// <summary>
        /// Each override here ignores parameter and performs its action by calling exactly one
        /// MainForm click handler.
        /// </summary>
        public abstract void Execute(object parameter);

        public event EventHandler CanExecuteChanged;

        public AEditorCommand( MainForm control )
        {
            _control = control;
        }

        /// <summary>
        /// Returns true regardless of parameter, so anything bound to these commands treats them as
        /// always enabled.
        /// </summary>
        public bool CanExecute( object parameter )
        {
            return true;
        }
    }

    public class BoldCommand : AEditorCommand
    {
        public BoldCommand( MainForm control ) : base( control ) { }

        public override void Execute( object parameter )
        {
            // The handlers are called with a null sender and null event arguments, so they must
            // not read either one.
            _control.ButtonBold_Click( null, null );
        }
    }

    public class CodeCommand : AEditorCommand
    {
        public CodeCommand( MainForm control ) : base( control ) { }

        public override void Execute( object parameter )
        {
            // Forwards to the indent handler, so this command does whatever that button does.
            _control.ButtonIndent_Click( null, null );
        }
    }

    public class H1Command : AEditorCommand
    {
        public H1Command( MainForm control ) : base(control) { }

        public override void Execute( object parameter )
        {
            _control.ButtonH1_Click( null, null );
        }
    }

    public class H2Command : AEditorCommand
    {
        public H2Command( MainForm control ) : base(control) { }

        public override void Execute( object parameter )
        {
            _control.ButtonH2_Click( null, null );
        }
    }

    public class H3Command : AEditorCommand
    {
        public H3Command( MainForm control ) : base(control) { }

        public override void Execute( object parameter )
        {
            // Heading levels three and four go through the handlers prefixed Btn rather than
            // Button.
            _control.BtnH3_Click( null, null );
        }
    }

    public class H4Command : AEditorCommand
    {
        public H4Command( MainForm control ) : base(control) { }

        public override void Execute( object parameter )
        {
            _control.BtnH4_Click( null, null );
        }
    }

    public class ImageCommand : AEditorCommand
    {
        public ImageCommand( MainForm control ) : base(control)
        {
        }

        public override void Execute( object parameter )
        {
            _control.ButtonInsertPic_Click( null, null );
        }
    }

    public class ItalicCommand : AEditorCommand
    {
        public ItalicCommand( MainForm control ) : base(control) { }

        public override void Execute( object parameter )
        {
            _control.ButtonItalic_Click( null, null );
        }
    }

    public class LineCommand : AEditorCommand
    {
        public LineCommand( MainForm control ) : base(control) { }

        public override void Execute( object parameter )
        {
            _control.ButtonInsertLine_Click( null, null );
        }
    }

    public class LinkCommand : AEditorCommand
    {
        public LinkCommand( MainForm control ) : base(control) { }

        public override void Execute( object parameter )
        {
            _control.ButtonInsertLink_Click( null, null );
        }
    }

    public class MacroCommand : AEditorCommand
    {
        public MacroCommand( MainForm control ) : base(control)
        {
        }

        public override void Execute( object parameter )
        {
            // Forwards to the macro tool button handler on the form.
            _control.toolButtonMacro_Click( null, null );
        }
    }

    public class OrderedListCommand : AEditorCommand
    {
        public OrderedListCommand( MainForm control ) : base(control) { }

        public override void Execute( object parameter )
        {
            _control.ButtonOrderedList_Click( null, null );
        }
    }

    public class PreviewCommand : AEditorCommand
    {
        public override void Execute( object parameter )
        {
            _control.ButtonPreview_Click( null, null );
        }

        public PreviewCommand( MainForm control ) : base(control)
        {
        }
    }

    public class QuoteCommand : AEditorCommand
    {
        public QuoteCommand( MainForm control ) : base(control) { }

        public override void Execute( object parameter )
        {
            _control.ButtonQuote_Click( null, null );
        }
    }

    public class TimeCommand : AEditorCommand
    {
        public TimeCommand( MainForm control ) : base(control) { }

        public override void Execute( object parameter )
        {
            _control.ButtonTime_Click( null, null );
        }
    }

    public class UnorderedListCommand : AEditorCommand
    {
        public UnorderedListCommand( MainForm control ) : base(control) { }

        public override void Execute( object parameter )
        {
            // Calls ButtonList_Click, the handler behind the plain list button.
            _control.ButtonList_Click( null, null );
        }
    }
}
