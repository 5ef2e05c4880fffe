/*
 * Base of every binding a ControlBindings makes. Dispose runs DisposeCore at most once, and each
 * Add* and Register method forwards to Owner, so bindings can be chained off the binding just
 * returned. The forwarding methods need Owner to be set, which only code in the same assembly can
 * do.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// One binding made by ControlBindings; disposing it ends the binding (a second Dispose does nothing). The Add*
    /// methods add the next binding to the same ControlBindings, so bindings can be made in one chained statement.
    /// </summary>
    public abstract class BindingBase : IDisposable
    {
        /// <summary>
        /// Set before DisposeCore runs, so a Dispose reached again from inside DisposeCore returns
        /// at once.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>The ControlBindings that made this binding.</summary>
        public ControlBindings Owner { get; internal set; }

        public void Dispose()
        {
            if (IsDisposed) return;
            IsDisposed = true;
            DisposeCore();
        }

        /// <summary>
        /// Undoes what the subclass hooked up; Dispose calls it at most once.
        /// </summary>
        protected abstract void DisposeCore();

        /// <summary>
        /// Returns the new binding, not this one, so a chain ends with the last binding made. The
        /// update mode defaults to OnValidation, so the view model takes the value when the control
        /// validates.
        /// </summary>
        public BindingBase AddBinding<TControl, TControlValue, TViewModel, TValue>(TControl control, Expression<Func<TControl, TControlValue>> controlProperty, TViewModel viewModel, Expression<Func<TViewModel, TValue>> viewModelProperty, DataSourceUpdateMode updateMode = DataSourceUpdateMode.OnValidation)
        {
            return Owner.AddBinding(control, controlProperty, viewModel, viewModelProperty, updateMode);
        }

        /// <summary>
        /// toControl converts view model values for the control, and toViewModel converts control
        /// values back.
        /// </summary>
        public BindingBase AddBinding<TControl, TControlValue, TViewModel, TValue>(TControl control, Expression<Func<TControl, TControlValue>> controlProperty, TViewModel viewModel, Expression<Func<TViewModel, TValue>> viewModelProperty, Func<TValue, TControlValue> toControl, Func<TControlValue, TValue> toViewModel)
        {
            return Owner.AddBinding(control, controlProperty, viewModel, viewModelProperty, toControl, toViewModel);
        }

        /// <summary>
        /// Only a converter from the view model's type is given, for the direction it serves.
        /// </summary>
        public BindingBase AddBinding<TControl, TControlValue, TViewModel, TValue, TResult>(TControl control, Expression<Func<TControl, TControlValue>> controlProperty, TViewModel viewModel, Expression<Func<TViewModel, TValue>> viewModelProperty, Func<TValue, TResult> converter)
        {
            return Owner.AddBinding(control, controlProperty, viewModel, viewModelProperty, converter);
        }

        /// <summary>Keeps a helper (error provider, informer...) with the bindings of the same owner.</summary>
        public ControlBindings Register(IDisposable disposable)
        {
            // Returns the ControlBindings rather than a binding, so a chain goes on from the
            // owner.
            return Owner.Register(disposable);
        }

        /// <summary>
        /// includeNullValues is passed on as given and defaults to true.
        /// </summary>
        public BindingBase AddOneWayBinding<TControl, TControlValue, TViewModel, TValue>(TControl control, Expression<Func<TControl, TControlValue>> controlProperty, TViewModel viewModel, Expression<Func<TViewModel, TValue>> viewModelProperty, bool includeNullValues = true)
        {
            return Owner.AddOneWayBinding(control, controlProperty, viewModel, viewModelProperty, includeNullValues);
        }

        /// <summary>
        /// Same as the overload above, with the view model value run through converter first.
        /// </summary>
        public BindingBase AddOneWayBinding<TControl, TControlValue, TViewModel, TValue, TResult>(TControl control, Expression<Func<TControl, TControlValue>> controlProperty, TViewModel viewModel, Expression<Func<TViewModel, TValue>> viewModelProperty, Func<TValue, TResult> converter, bool includeNullValues = true)
        {
            return Owner.AddOneWayBinding(control, controlProperty, viewModel, viewModelProperty, converter, includeNullValues);
        }

        /// <summary>
        /// Binds a property of any source object, not a control, to a view model property.
        /// </summary>
        public BindingBase AddNotifyPropertyChangedBinding<TSource, TSourceValue, TViewModel, TValue>(TSource source, Expression<Func<TSource, TSourceValue>> sourceProperty, TViewModel viewModel, Expression<Func<TViewModel, TValue>> viewModelProperty)
        {
            return Owner.AddNotifyPropertyChangedBinding(source, sourceProperty, viewModel, viewModelProperty);
        }

        /// <summary>
        /// The action gets the view and the view model, not the property's value.
        /// </summary>
        public BindingBase AddActionBinding<TView, TViewModel, TValue>(TView view, TViewModel viewModel, Expression<Func<TViewModel, TValue>> viewModelProperty, Action<TView, TViewModel> action)
        {
            return Owner.AddActionBinding(view, viewModel, viewModelProperty, action);
        }

        /// <summary>
        /// The action gets the target and the property's value.
        /// </summary>
        public BindingBase AddActionPropertyBinding<TTarget, TViewModel, TValue>(TTarget target, TViewModel viewModel, Expression<Func<TViewModel, TValue>> viewModelProperty, Action<TTarget, TValue> action)
        {
            return Owner.AddActionPropertyBinding(target, viewModel, viewModelProperty, action);
        }

        /// <summary>
        /// Command bindings return a UniversalCommandBinding, not a plain BindingBase.
        /// </summary>
        public UniversalCommandBinding AddCommandBinding(object control, ICommand command, BindingOptions options = BindingOptions.Default)
        {
            return Owner.AddCommandBinding(control, command, options);
        }

        /// <summary>
        /// Same as above, with a parameter passed on to the command binding.
        /// </summary>
        public UniversalCommandBinding AddCommandBinding(object control, ICommand command, BindingOptions options, object parameter)
        {
            return Owner.AddCommandBinding(control, command, options, parameter);
        }

        /// <summary>
        /// Unlike the overloads above, takes no options and passes the parameter straight on.
        /// </summary>
        public UniversalCommandBinding AddParameterizedCommandBinding(object control, ICommand command, object param)
        {
            return Owner.AddParameterizedCommandBinding(control, command, param);
        }

        /// <summary>
        /// Forwards both the options and the parameter to the owner.
        /// </summary>
        public UniversalCommandBinding AddParameterizedCommandBinding(object control, ICommand command, BindingOptions options, object parameter)
        {
            return Owner.AddParameterizedCommandBinding(control, command, options, parameter);
        }
    }
}
