/*
 * Base for data-source settings view models; subclasses implement loading from and saving to an
 * untyped object.
 */
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    public abstract class DataSourceConfigViewModel : ChangeableViewModel, ILoadable, ISaveable
    {
        public abstract void Load(object @object);
        public abstract void Save(object @object);
    }
}
