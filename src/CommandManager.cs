/*
 * Routes named commands from menu and toolbar items to a method on the focused control or on an
 * object further along its responder chain. HandleMenuItem turns a click into a CommandEventArgs
 * and sends it. UpdateMenuCommands asks each submenu item's handler for its status before the menu
 * shows, and RestoreMenuCommands re-enables the items afterwards. Dispatch resolves the action
 * string by reflection into an action method and an optional status method, then walks the
 * responders until one of the declaring type accepts. FirstResponder starts from Form, so with no
 * Form and no explicit Target nothing is dispatched.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN
{
    using DevComponents.DotNetBar;
    using JalmeTro.AppServices;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;
    using System.Windows.Forms;

	public class CommandManager : System.ComponentModel.Component
	{
        /// <summary>
        /// Maps each action string to its resolved Methods, or to null when it could not be
        /// resolved; Contains is true for a null entry too, so failed lookups are not retried.
        /// </summary>
        private System.Collections.Hashtable methodCache = new Hashtable();

		/// <summary>
		/// Initializes a new CommandManager.
		/// </summary>
		public CommandManager()
		{
        }

		/// <summary>
		/// Initializes a new CommandManager.
		/// </summary>
		public CommandManager(System.ComponentModel.IContainer container)
		{
			/// <summary>
			/// Necessary for Windows.Forms Class Comvpisition Designer support
			/// </summary>
			container.Add(this);
		}

		/// <summary>
		/// Dispatch returns false when the action is unknown, no responder accepts it, or the
		/// accepting status method disables it; each of these leaves the command disabled.
		/// </summary>
		public void QueryStatus(CommandEventArgs e)
		{
			if (!this.Dispatch(e, false))
				e.Enabled = false;
		}

		/// <summary>
		/// Returns true only if some responder accepted the command, which then ran the action
		/// unless its status method disabled it.
		/// </summary>
		public bool Send(CommandEventArgs e)
		{
			return this.Dispatch(e, true);
		}

        public object FirstResponder
        {
            // First follows ActiveControl down from Form to the deepest focused control, then
            // follows LatentResponder links from there until one is null.
            get
            {
                // Obtain the active child control
                Control control = this.Form;
                IContainerControl container;
                while ((container = control as IContainerControl) != null &&
                        container.ActiveControl != null)
                {
                    control = container.ActiveControl;
                }

                // Obtain its deepest latent responder
                object responder = control;
                IResponder iResponder;
                object next;
                while ((iResponder = responder as IResponder) != null &&
                        (next = iResponder.LatentResponder) != null)
                {
                    responder = next;
                }

                // Done
                return responder;
            }
        }

        public Form Form
        {
            get { return _form; }
            set { _form = value; }
        }

        public void HandleMenuItem(object sender, EventArgs e)
        {
            ButtonItem menuItem = sender as ButtonItem;
            if (menuItem != null)
            {
                // A non-empty OptionGroup replaces the item name as the action, so all items in a
                // group reach one handler and differ only by their Tag, passed as Parameter.
                string group = menuItem.OptionGroup;
                CommandEventArgs cmd = new CommandEventArgs();

                cmd.Sender = menuItem;
                cmd.Action = group.Length == 0 ? menuItem.Name : group;
                cmd.Parameter = menuItem.Tag;
                this.Send(cmd);
            }
            else
            {
                // ButtonItem is handled above, so this branch covers other item kinds, which
                // always use their Name as the action.
                BaseItem toolBarItem = sender as BaseItem;
                if (toolBarItem != null)
                {
                    CommandEventArgs cmd = new CommandEventArgs();
                    cmd.Sender = toolBarItem;
                    cmd.Action = toolBarItem.Name;
                    cmd.Parameter = toolBarItem.Tag;
                    this.Send(cmd);
                }
            }
        }

        public void UpdateMenuCommands(object sender, EventArgs e)
        {
            this.UpdateMenuCommands(sender as BaseItem);
        }

        /// <summary>
        /// The responder is looked up once and one CommandEventArgs is cleared and reused per item.
        /// The foreach casts every sub item to ButtonItem, so another item kind there throws.
        /// </summary>
        private void UpdateMenuCommands(BaseItem menu)
        {
            if (menu == null)
                return;

            object responder = this.FirstResponder;
            menu.SuspendLayout = true;
            CommandEventArgs cmd = new CommandEventArgs();

            foreach (ButtonItem menuItem in menu.SubItems)
            {
                cmd.Clear();
                string group = menuItem.OptionGroup;
                cmd.Sender = menuItem;
                cmd.Action = group.Length == 0 ? menuItem.Name : group;
                cmd.Parameter = menuItem.Tag;
                cmd.Target = responder;
                this.QueryStatus(cmd);
                // Text is only overwritten when the status method supplied one, so the designer
                // text stays otherwise.
                if (cmd.Text != null)
                    menuItem.Text = cmd.Text;
                // An invisible item is also disabled, so it cannot be triggered by a shortcut.
                menuItem.Enabled = cmd.Enabled && !cmd.Invisible;
                menuItem.Visible = !cmd.Invisible;
                menuItem.Checked = cmd.Checked;
            }

            menu.SuspendLayout = false;
        }

		public void RestoreMenuCommands(object sender, EventArgs e)
		{
            this.RestoreMenuCommands(sender as BaseItem);
        }

        /// <summary>
        /// Only Enabled is reset; Text, Visible and Checked keep the values set by the last update.
        /// </summary>
        private void RestoreMenuCommands(BaseItem menu)
        {
            if (menu == null)
                return;

            menu.SuspendLayout = true;

            foreach (ButtonItem menuItem in menu.SubItems)
			{
				menuItem.Enabled = true;
			}

            menu.SuspendLayout = false;
        }

        private bool Dispatch(CommandEventArgs e, bool invoke)
        {
            if (e.Action == null)
                throw new ArgumentException("e.Action must not be null.");
            if (e.Sender == null)
                throw new ArgumentException("e.Sender must not be null.");
            if (e.Target == null)
                e.Target = this.FirstResponder;

            Methods methods = GetMethods(e);
            if (methods == null)
            {
                e.InvalidAction = true;
                return false;
            }
            else
                return DispatchRecursive(methods, e, e.Target, invoke);
        }

        /// <summary>
        /// Tries, for each responder in turn, its Delegate first (recursively, with that delegate's
        /// own chain), then the responder itself if it is an instance of the action's declaring
        /// type. It then moves to NextResponder, or for a plain Control to its Parent, until it
        /// reaches null.
        /// </summary>
        private bool DispatchRecursive(
           Methods methods,
            CommandEventArgs e,
            /*IResponder*/ object responder,
            bool invoke
        )
        {
            while (responder != null)
            {
                IResponder iResponder = responder as IResponder;
                if (iResponder != null)
                {
                    object iDelegate = iResponder.Delegate;
                    if (iDelegate != null && DispatchRecursive(
                            methods, e, iDelegate, invoke))
                    {
                        return true;
                    }
                }

                if (methods.Action.DeclaringType.IsInstanceOfType(responder))
                {
                    // One argument array is allocated lazily and reused for every status and
                    // action call.
                    if (_parameters == null)
                        _parameters = new object[2];
                    _parameters[0] = e.Sender;
                    _parameters[1] = e;

                    e.ClearStatus();
                    if (methods.Status != null)
                        methods.Status.Invoke(responder, _parameters);
                    // A declining status method passes the command on to the next responder; an
                    // accepting one that leaves it disabled ends the search with false.
                    if (!e.Declined)
                    {
                        if (!e.Enabled)
                            break;
                        if (invoke)
                        {
                            try
                            {
                                methods.Action.Invoke(responder, _parameters);
                            }
                            catch (TargetInvocationException exception)
                            {
                                ErrorService.ReportException(exception.InnerException);
                            }
                        }
                        return true;
                    }
                }

                if (iResponder != null)
                    responder = iResponder.NextResponder;
                else
                {
                    Control control = responder as Control;
                    if (control != null)
                        responder = control.Parent;
                    else
                        responder = null;
                }
            }
            return false;
        }

        private Methods GetMethods(CommandEventArgs e)
        {
            if (methodCache.Contains(e.Action))
                return methodCache[e.Action] as Methods;

            Methods methods = null;
            string name = e.Action;

            if (e.Action != null)
            {
                // The text after the last dot is the method name and the rest the type name; for
                // example "Shop.Editor.Save" gives type "Shop.Editor", action "Save" and status
                // "SaveStatus".
                int index = name.LastIndexOf('.');
                if (index != -1)
                {
                    Type type = Type.GetType(name.Substring(0, index));
                    if (type != null)
                    {
                        if (_parameterTypes == null)
                            _parameterTypes = new Type[] { typeof(object), typeof(CommandEventArgs) };

                        // Only instance methods declared on that type itself, of either
                        // visibility, taking (object, CommandEventArgs), are matched.
                        MethodInfo action = type.GetMethod(
                            name.Substring(index + 1),
                            BindingFlags.NonPublic | BindingFlags.Public |
                                BindingFlags.Instance | BindingFlags.DeclaredOnly,
                            null,
                            _parameterTypes,
                            null
                        );
                        if (action != null)
                        {
                            methods = new Methods();
                            methods.Action = action;
                            methods.Status = type.GetMethod(
                                name.Substring(index + 1) + "Status",
                                BindingFlags.NonPublic | BindingFlags.Public |
                                    BindingFlags.Instance | BindingFlags.DeclaredOnly,
                                null,
                                _parameterTypes,
                                null
                            );
                        }
                    }
                }
            }

            methodCache[name] = methods;
            return methods;
        }

        /// <summary>
        /// Action is always set for a cached entry; Status may be null, in which case the status
        /// stays as ClearStatus left it.
        /// </summary>
        private class Methods
        {
            public MethodInfo Action;
            public MethodInfo Status;
        }

        private Form _form;
        private Type[] _parameterTypes;
        private object[] _parameters;
    }
}
