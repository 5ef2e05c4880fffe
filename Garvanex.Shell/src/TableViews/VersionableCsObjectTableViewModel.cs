using System;
using System.Collections.Generic;
using System.Linq;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Bindings.Commands.Generic;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Shell.Data;
using static Garvanex.Shell.Events;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>
    /// Класс является базовым для всех видов объектов, список которых отображается, как таблица (таблица каналов, устройств, прав доступа и т.д.).
    /// </summary>
    public abstract class VersionableCsObjectTableViewModel<T> : TableViewModel<T>
        where T : class, IVersionableCsObjectTableItem
    {

        /// <summary>
        /// Команда для редактирования/просмотра выбранного объекта.
        /// </summary>
        private readonly ICommand _editCommand;

        /// <summary>
        /// Идентификатор типа объекта, для формирования идентификаторов диалоговых окон.
        /// </summary>
        private readonly string _typeId;

        /// <summary>
        /// Инициализирует экземпляр класса.
        /// </summary>
        protected VersionableCsObjectTableViewModel()
        {
            // Only the first Id attribute declared on the concrete class itself is read, not
            // inherited ones; more than one would make SingleOrDefault throw. Without the
            // attribute _typeId stays null and every dialog id from GetDialogId is null.
            var typeIdAttribute = this.GetClassAttributes<IdAttribute>(false).SingleOrDefault();
            _typeId = typeIdAttribute != null ? typeIdAttribute.Id : null;

            // Editing goes through a command so that descendants can return a different command
            // from GetEditCommandForItem and still reuse this default.
            _editCommand = new HardCommand<T>(ExecuteEditCommand, CanExecuteEditCommand);

            // Each filter counts and shows only items flagged as created or updated; the count is
            // substituted into the resource format string to build the filter text.
            Filters.Add(new TableFilter<T>
                            {
                                GetIsVisible = x => x.IsCreated,
                                ComposeText =
                                    count =>
                                    String.Format(Properties.Resources.VersionableCsObjectTableViewModel_Filters_IsCreated_Format,
                                                  count)
                            });

            Filters.Add(new TableFilter<T>
                            {
                                GetIsVisible = x => x.IsUpdated,
                                ComposeText =
                                    count =>
                                    String.Format(Properties.Resources.VersionableCsObjectTableViewModel_Filters_IsUpdated_Format,
                                                  count)
                            });
        }

        /// <summary>
        /// Обрабатывает результат диалога детализации объекта: обновляет данные и выбирает объект.
        /// </summary>
        protected async void ProcessResult(CsObjectViewDialogResult result)
        {
            // A dialog that was cancelled leaves the table and the current selection untouched.
            if (result.IsApplied)
            {
                var idFilterChanged = await RefreshDataAsync();

                // The object is selected again only when the refresh reports true, which is
                // presumably when the set of ids has changed, so a plain data update keeps the
                // user's current row.
                if (idFilterChanged)
                {
                    SetFocusedItemTask(result.Id);
                }
            }
        }

        /// <summary>
        /// В случае, если элемент с переданным <paramref name="id"/> содержится в списке, выбирает его, как текущий и делает выбранным.
        /// </summary>
        /// <param name="id"> Идентификатор объекта, который нужно выбрать. </param>
        protected void SetFocusedItemTask(int id)
        {
            // Hidden items are excluded because a filtered-out row cannot become current. Several
            // visible rows with the same id are all selected, and the first one becomes current.
            List<T> applicableItems = Items.Where(x => x.Id == id && x.IsVisible).ToList();

            if (applicableItems.Any())
            {
                T firstItem = applicableItems.First();
                Current = firstItem;
                SetSelectedItems(applicableItems);
            }
        }

        /// <summary>
        /// Показывает диалоговое окно удаления объекта(ов).
        /// </summary>
        /// <returns> Результат работы диалогового окна. </returns>
        protected virtual System.Windows.Forms.DialogResult ShowDeletionConfirmation()
        {
            // With one selected item the singular text is used as it stands; only the plural text
            // gets the count substituted.
            string mainText = (SelectedCount > 1)
                                  ? String.Format(Properties.Resources.ResourceTableViewModel_DeleteSelected_QuestionPlural_Format, SelectedCount)
                                  : Properties.Resources.ResourceTableViewModel_DeleteSelected_QuestionSingular_Format;

            return DialogUtils.ShowConfirmation(mainText, null, Properties.Resources.ResourceTableViewModel_DeleteSelected_Question_Title, System.Windows.Forms.MessageBoxIcon.Question, GetDialogId("RemoveItems"));
        }

        /// <summary>
        /// Возвращает уникальный, в рамках объектов данного типа, идентификатор диалогового окна по переданному значению.
        /// </summary>
        protected string GetDialogId([NotNull] string id)
        {
            // The id has the form "TypeId.Name". For example, a type id of "Channels" and
            // "RemoveItems" give "Channels.RemoveItems". A null result means the dialog carries no
            // identifier.
            return (_typeId != null) ? _typeId + "." + id : null;
        }

        /// <summary>
        /// Проверяет может ли быть выполнен переход в список объектов, содержащихся в данном.
        /// </summary>
        protected override bool CanExecuteNavigateToItemCommand(object item)
        {
            return item is T;
        }

        /// <summary>
        /// Осуществляет переход в список объектов, содержащихся в данном.
        /// </summary>
        protected override void ExecuteNavigateToItemCommand(object item)
        {
            var tableItem = item as T;

            if (tableItem == null)
            {
                // The CanExecute check already requires a T, so reaching this point means the
                // command was invoked without that check.
                throw new Exception("Unexpected Type");
            }

            ViewType viewType = GetViewTypeForItem(tableItem);

            // Opening a related list takes priority over editing; the edit command runs only for
            // items with no view of their own.
            if (viewType != ViewType.None)
            {
                ChangeView(viewType, new[] { tableItem });
                return;
            }

            ICommand command = GetEditCommandForItem(tableItem);

            if (command != null)
            {
                command.Execute(tableItem);
            }
        }

        /// <summary>
        /// Возвращает вид, в котором нужно открыть объект(ы).
        /// </summary>
        /// <remarks> Сделан виртуальным для выбора реализации действия в потомках. </remarks>
        protected virtual ViewType GetViewTypeForItem(T item)
        {
            return ViewType.None;
        }

        /// <summary>
        /// Осуществляет переключение на переданный вид, передавая весь список <paramref name="tableItems"/> объектов, отображаемых в данном (или его выбранные объекты, или сам объект).
        /// </summary>
        protected void ChangeView(ViewType viewType, IEnumerable<T> tableItems)
        {
            if (viewType == ViewType.None)
            {
                return;
            }

            // Listeners can veto the switch, for example to keep unsaved changes, so the request
            // must be raised and checked before the view is changed.
            var e = new ViewChangeRequestedEventArgs();
            Globals.Events.OnViewChangRequested(e);

            if (!e.IsViewChangeAllowed)
            {
                return;
            }

            // The new view receives the current path and the underlying objects of the items, not
            // the table rows themselves.
            var context = new TableViewContext(Context.Path) { Resources = tableItems.Select(x => x.CsObject).ToList() };
            Globals.Events.OnViewChanged(new ViewChangedEventArgs(viewType, context));
        }

        /// <summary>
        /// Возвращает команду, которая должна быть выполнена для редактирования/просмотра переданного объекта.
        /// </summary>
        /// <returns> Команда редактирования объекта. </returns>
        /// <remarks> Сделан виртуальным для выбора реализации действия в потомках. </remarks>
        protected virtual ICommand GetEditCommandForItem(T item)
        {
            return _editCommand;
        }

        /// <summary>
        /// Осуществляет запуск команды редактирования/просмотра выбранного объекта.
        /// </summary>
        private async void ExecuteEditCommand(T o)
        {
            // The refresh runs only after an applied dialog, so viewing without saving does not
            // reload the table.
            CsObjectViewDialogResult result = Utils.EditCSObject(o.CsObject);
            if (result.IsApplied)
            {
                await RefreshDataAsync();
            }
        }

        /// <summary>
        /// Проверяет, может ли быть выполнена команда по редактированию/просмотру выбранного объекта.
        /// </summary>
        protected virtual bool CanExecuteEditCommand(T o)
        {
            return o != null;
        }

        /// <summary>
        /// Регистрирует действие редактирования выбранного(ых) объекта(ов) и возвращает его в качестве результата.
        /// </summary>
        protected UserAction AddDefaultEditAction()
        {
            var action = new UserAction(ExecuteEditSelectedItemCommand, CanExecuteEditSelectedItemCommand, Properties.Resources.ResourceTableViewModel_Actions_Edit)
            {
                ActionType = UserActionType.Edit
            };

            Actions.Add(action);
            return action;
        }

        /// <summary>
        /// Проверяет, может ли быть выполнена команда редактирования выбранного объекта.
        /// </summary>
        /// <returns> Результат проверки. </returns>
        protected virtual bool CanExecuteEditSelectedItemCommand()
        {
            // Editing is offered only for exactly one selected row; SingleOrDefault would throw if
            // several rows were flagged as selected.
            if (SelectedCount == 1)
            {
                var item = Items.SingleOrDefault(x => x.IsSelected);
                ICommand command = GetEditCommandForItem(item);

                if (command != null)
                {
                    return command.CanExecute(item);
                }
            }

            return false;
        }

        /// <summary>
        /// Осуществляет выполнение команды редактирования выбранного объекта.
        /// </summary>
        protected virtual void ExecuteEditSelectedItemCommand()
        {
            // No selection check is done here; with no selected row the item is null and the
            // command decides what to do with it.
            var item = Items.SingleOrDefault(x => x.IsSelected);
            ICommand command = GetEditCommandForItem(item);

            if (command != null)
            {
                command.Execute(item);
            }
        }
    }

    /// <summary>
    /// Класс является базовым для всех видов объектов ресурсов (ресурсы сеанса, сервера, каналов и т.д.), список которых отображается, как таблица.
    /// </summary>
    public abstract class ResourceTableViewModel<T> : VersionableCsObjectTableViewModel<T>
        where T : class, IResourceTableItem
    {

        /// <summary>
        /// Получает список с данными.
        /// </summary>
        public abstract IList<T> GetResourceData();

        /// <summary>
        /// Получает путь к данным.
        /// </summary>
        public override IList<string> GetPath()
        {
            List<string> paths = new List<string>();
            paths.AddRange(Context.Path);

            // The parent's title is appended so that the path shows the resource whose children
            // are listed.
            if (Context.Parent != null)
            {
                paths.Add(Context.Parent.Title);
            }

            return paths;
        }

        /// <summary>
        /// Получает список дочерних ресурсов ресурса <paramref name="resource"/>.
        /// </summary>
        public virtual IList<T> GetResourceData(IResource resource)
        {
            // Children are filtered from the full list, so a null full list also yields null.
            IList<T> data = GetResourceData();
            if (data == null)
            {
                return null;
            }

            var request = new ObjectRequestEx
                              {
                                  Resources = { resource },
                                  ObjectTypes =
                                      {
                                          CSObjectTypes.Relation
                                      }
                              };

            ObjectResult result = Globals.CurrentSession.DataManager.GetObjects(request);
            // Each relation found for the resource is mapped to the matching loaded item by child
            // id. Relations whose child is not loaded are dropped, and a child related twice
            // appears twice.
            var res = result.GetCsObjects<Relation>().Select(r => data.FirstOrDefault(x => resource.Id == r.ParentId && x.Resource.Id == r.ChildId)).Where(x => x != null).ToList();
            return res;
        }

        /// <summary>
        /// Получает список объектов для отображения.
        /// </summary>
        protected override IList<T> GetData()
        {
            var parent = Context.Parent;
            IList<T> result = (parent == null) ? GetResourceData() : GetResourceData(parent);
            return result;
        }


        /// <summary>
        /// Проверить, может ли быть выполнена команда удаления объектов из группы.
        /// </summary>
        /// <returns> Результат проверки. </returns>
        private bool CanExecuteRemoveFromGroupCommand()
        {
            // Removing is allowed only inside a parent that is a real group, and only with a
            // selection.
            return Context != null && Context.ParentGroup != null && Context.ParentGroup.Type.GetIsGroup() && SelectedCount > 0;
        }

        /// <summary>
        /// Осуществляет запуск команды удаления объектов из группы.
        /// </summary>
        private async void ExecuteRemoveFromGroupCommand()
        {
            // This is re-read at run time because the context may have changed since the check was
            // made.
            IResource parentGroup = Context.ParentGroup;
            if (parentGroup == null)
            {
                return;
            }

            var selectedResources = Items.Where(x => x.IsSelected).Select(x => x.Resource).ToList();
            bool result = Utils.RemoveFromGroup(parentGroup, selectedResources);
            if (result)
            {
                await RefreshDataAsync();
            }
        }

        /// <summary>
        /// Регистрирует действие удаления объектов из группы.
        /// </summary>
        protected void AddRemoveFromGroupAction()
        {
            var action = new UserAction(ExecuteRemoveFromGroupCommand, CanExecuteRemoveFromGroupCommand, Properties.Resources.ResourceTableViewModel_Actions_RemoveFromGroup)
            {
                ActionType = UserActionType.Other,
                BindingOption = BindingOptions.Server | BindingOptions.General
            };

            Actions.Add(action);
        }

        /// <summary>
        /// Создает и добавляет действие по удалению объектов.
        /// </summary>
        protected void AddDefaultDeleteAction()
        {
            var action = new UserAction(ExecuteDeleteSelectedCommand, CanExecuteDeleteSelectedCommand, null)
            {
                ActionType = UserActionType.Delete
            };

            Actions.Add(action);
        }

        /// <summary>
        /// Регистрирует действие назначения ресурсов в группу.
        /// </summary>
        protected void AddAssignGroupAction(ResourceType resourceType)
        {
            var action = new UserAction(() => ExecuteAssignGroupCommand(resourceType), CanExecuteAssignGroupCommand, Properties.Resources.ResourceTableViewModel_Actions_AssignGroup)
            {
                ActionType = UserActionType.Other,
                BindingOption = BindingOptions.Group
            };

            Actions.Add(action);
        }

        /// <summary>
        /// Осуществляет выполнение команды назначения ресурса в группу.
        /// </summary>
        protected virtual void ExecuteAssignGroupCommand(ResourceType resourceType)
        {
            List<IResource> selectedResources = Items.Where(x => x.IsSelected).Select(x => x.Resource).ToList();
            Utils.AssignGroup(resourceType.ToCSObjectTypes(), selectedResources);
        }

        /// <summary>
        /// Проверяет, может ли быть выполнена команда назначения ресурсов в группу.
        /// </summary>
        protected virtual bool CanExecuteAssignGroupCommand()
        {
            return SelectedCount > 0;
        }

        /// <summary>
        /// Проверяет, может ли быть выполнено удаление выбранного объекта.
        /// </summary>
        /// <returns> Результат проверки. </returns>
        protected virtual bool CanExecuteDeleteSelectedCommand()
        {
            // Deletion is blocked if even one selected resource is a system object.
            return SelectedCount != 0 && !Items.Where(x => x.IsSelected).Any(x => x.Resource.IsSystemObject);
        }

        /// <summary>
        /// Осуществляет удаление выбранных объектов.
        /// </summary>
        protected virtual async void ExecuteDeleteSelectedCommand()
        {
            if (ShowDeletionConfirmation() != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            // The state is updated before the request and again on failure, so the UI reflects the
            // operation in progress and then its failed outcome.
            UpdateState();

            var request = new UpdateRequest();
            FillDeleteRequest(request, Items.Where(x => x.IsSelected).ToList());
            UpdateResult updateResult = Utils.UpdateObjects(request);
            // A null result and a non-zero error code are handled the same way; the table is not
            // refreshed, so the rows stay as they were.
            if (updateResult == null || updateResult.ErrorCode != 0)
            {
                UpdateState();
                return;
            }

            await RefreshDataAsync();
        }

        /// <summary>
        /// Заполняет запрос <paramref name="request"/> операциями удаления переданных элементов.
        /// </summary>
        protected void FillDeleteRequest(UpdateRequest request, IList<T> selectedItems)
        {
            // All deletions go into one request, so the server receives them together rather than
            // one call per item.
            foreach (T selectedItem in selectedItems)
            {
                var updRequest = new UpdateRequestObject(RequestOperationType.Delete, selectedItem.Resource);
                request.UpdateRequestObjects.Add(updRequest);
            }
        }
    }
}
