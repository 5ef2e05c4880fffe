#region Using Directives

using System.Diagnostics.CodeAnalysis;
using System.Drawing;

using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

using CentralServer;
using Garvanex.Data;

#endregion

namespace Garvanex.Shell.Views.DetailViews.Action
{
	/// <summary>
	/// Представляет управляющий вид для работы с действиями, определенных в ВОРК в качестве обработчиков типовых событий&#160;<see cref="ActionViewModel"/>.
	/// </summary>
	/// <seealso cref="TitleProviderResourcePageViewModel"/>
	/// <seealso cref="ICSObjectPageViewModel"/>
	public abstract class ActionDetailViewModel : TitleProviderResourcePageViewModel, ICSObjectPageViewModel
	{
		#region Instance Fields

		/// <summary>
		/// Тип данного действия.
		/// </summary>
		protected readonly ActionTypes _actionType;

		/// <summary>
		/// Определяет параметры конфигурации поля выбора ресурса в действии.
		/// </summary>
		private readonly UseOption _targetUse;

		/// <summary>
		/// Объект, на который ориентировано действие.
		/// </summary>
		protected IResource _target;

		/// <summary>
		/// Ресурс, с которым ассоциирован данное события.
		/// </summary>
		protected ICSObject Resource;

		#endregion

		#region Instance Properties

		/// <summary>
		/// Возвращает признак того, что данный управляющий элемент отображает новый действие.
		/// </summary>
		/// <value><c>true</c>, если данный управляющий элемент отображает новый действие; иначе - <c>false</c>.</value>
		public bool IsNew { get; protected set; }

		/// <summary>
		/// Возвращает признак разрешения выбора типа действия.
		/// </summary>
		/// <value><c>true</c>, если тип события можно выбирать; иначе - <c>false</c>.</value>
		public bool IsActionTypeChangeAllowed { get; protected set; }

		/// <summary>
		/// Возвращает признак разрешения присвоения значения и подстановки полю <see cref="_target"/> соотвествующего действию объекта.
		/// </summary>
		/// <value>
		/// <c>true</c>, если в создаваемом действии поле объекта, с которым ассоциировано действие, отображается и доступно для заполнения; иначе - <c>false</c>.
		/// </value>
		[NotifyPropertyChanged(false)]
		public bool IsTargetAssignable
		{
			// Only UseOption.None hides the target field; any other option makes it assignable.
			get { return _targetUse != UseOption.None; }
		}

		/// <summary>
		/// Возвращает типы действий для выбора из господствующего ресурса.
		/// </summary>
		/// <value>Типы действий для выбора из господствующего ресурса.</value>
		[NotifyPropertyChanged(false)]
		public ActionTypes ActionTypes
		{
			get { return _actionType; }
		}

		/// <summary>
		/// Возвращает или задает тип события.
		/// </summary>
		/// <value>Тип события.</value>
		public object ActionType
		{
			// The parent must be an ActionViewModel; any other parent makes this cast throw.
			get { return ((ActionViewModel) ParentViewModel).ActionType.ConvertToObjectWithDefault(default(ActionTypes)); }

			// A null value is stored as the default ActionTypes value rather than rejected.
			[UsedImplicitlyAttribute]
			[SuppressMessage( "ReSharper", "CSharpWarnings::CS0252" ), SuppressMessage( "ReSharper", "CSharpWarnings::CS0253" )]
			set { ((ActionViewModel) ParentViewModel).ActionType = (ActionTypes) (value ?? default(ActionTypes)); }
		}

		/// <summary>
		/// Возвращает пиктограмму объекта, который используется в действии.
		/// </summary>
		/// <value>Пиктограмма объекта, который используется в действии.</value>
		public Image TargetImage
		{
			// No target gives no image; the title shows a placeholder message instead.
			get { return _target != null ? _target.GetImage16() : null; }
		}

		/// <summary>
		/// Возвращает отображаемое имя объекта, который используется в действии, или соответствующее сообщение, если объект не задан.
		/// </summary>
		/// <value>Отображаемое имя объекта, который используется в действии, или соответствующее сообщение, если объект не задан.</value>
		public string TargetTitle
		{
			get { return _target != null ? _target.GetDisplayTitle() : Resources.ActionDetailViewModel_TargetTitle_Empty; }
		}

		/// <summary>
		/// Возвращает команду на устанавку или изменение объекта, на который ориентировано действие.
		/// </summary>
		/// <value>Команда на устанавку или изменение объекта, на который ориентировано действие.</value>
		public ICommand ChangeTargetCommand { get; private set; }

		/// <summary>
		/// Возвращает или задает объект, с которым ассоциировано действие.
		/// </summary>
		/// <value>Объект, с которым ассоциировано действие.</value>
		public IResource Target
		{
			get { return _target; }

			set
			{
				// When the target is not assignable, assignments are silently ignored, and
				// OnTargetChanged runs only when the value actually changes.
				if (_targetUse != UseOption.None && SetProperty(ref _target, value))
					OnTargetChanged();
			}
		}

		#endregion

		#region Instance Methods

		/// <summary>
		/// Выполняет инициализацию текущего экземпляра управляющего объекта на основе представленного <paramref name="resource"/>ресурса.
		/// </summary>
		/// <param name="resource">Ресурс, используемый для инициализации текущего объекта.</param>
		/// <param name="response">Результат, полученный из источника данных при инициализации объекта.</param>
		public virtual void Load(ICSObject resource, ObjectResult response)
		{
			// Resource must be an Action; the cast throws for any other object.
			Resource = resource;
			CentralServer.Action data = (CentralServer.Action) Resource;

			// A negative Id marks an action not yet stored on the server.
			IsNew = data.Id < 0;
			// Only new actions get an automatic title; existing ones keep the stored title until
			// edited.
			IsAutoTitle = IsNew;

			// A TargetId of 0 means no target. A target missing from the cache is replaced by an
			// unknown-resource placeholder, so the field is not left null for a set id.
			_target = data.TargetId != 0 ? (Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(data.TargetId) ?? Globals.CurrentSession.ObjectFactory.GetUnknownResource(data.TargetId)) : null;
			ViewTitle = data.Title;

			// Tracking starts after the loaded values are assigned, so loading itself is not
			// counted as a change.
			TrackChanges(() => _target);
			TrackChanges(() => ViewTitle);

			// The type can be changed only for new actions and only when the editor context does
			// not fix it; the parent must implement ICsObjectEditor.
			IsActionTypeChangeAllowed = IsNew && !((ICsObjectEditor) ParentViewModel).Context.IsActionTypeFixed;
		}

		/// <summary>
		/// Выполняет сохранение состояния объекта в представленный <paramref name="resource"/> ресурс.
		/// </summary>
		/// <param name="resource">Ресурс для сохранения состояния объекта.</param>
		/// <param name="request">Запрос сохранения, который будет направлен на сервер.</param>
		public virtual void Save(ICSObject resource, UpdateRequest request)
		{
			CentralServer.Action data = (CentralServer.Action) resource;

			// The type saved is the one fixed in the constructor, not the value picked through
			// ActionType.
			data.ActionType = _actionType;
			// No target is saved as 0, the same value Load reads as empty.
			data.TargetId = _target == null ? 0 : _target.Id;
			data.Title = ViewTitle;
		}

		/// <summary>
		/// Выполняет действия на изменение объекта, на который ориентировано действие, для производных классов.
		/// </summary>
		protected virtual void OnTargetChanged()
		{}

		/// <summary>
		/// Определяет признак выполняемости команд <see cref="ChangeTargetCommand"/> для производных классов.
		/// </summary>
		/// <returns><c>true</c>, если команде можно выполняться; иначе - <c>false</c>.</returns>
		protected virtual bool CanExecuteChangeTargetCommand()
		{
			// The target can be chosen only while the action is new.
			return IsNew;
		}

		/// <summary>
		/// Выполняет действия на изменение объекта, на который ориентировано действие.
		/// </summary>
		private void ExecuteChangeTargetCommand()
		{
			// Selection starts from no resource, so the dialog does not preselect the current
			// target.
			IResource resource = null;

			// When the editor context has a data set, the choice is limited to that data set;
			// otherwise the default selection is used.
			if (((ICsObjectEditor) ParentViewModel).Context != null && ((ICsObjectEditor) ParentViewModel).Context.DataSet != null)
			{
				// Target is changed only when the dialog confirms, so cancelling keeps the current
				// target.
				if (Utils.SelectActionTarget2(ref resource, _actionType, _targetUse, new ResourceContext() { DataSet = ((ICsObjectEditor) ParentViewModel).Context.DataSet }))
					Target = resource;
			}
			else
			{
				if (Utils.SelectActionTarget(ref resource, _actionType, _targetUse))
					Target = resource;
			}
		}

		/// <summary>
		/// Обрабатывает событие самоактивации для производных классов.
		/// </summary>
		protected override void OnActivating()
		{
			// The ActionType value lives in the parent, so it is re-announced on activation to
			// pick up changes made while the page was hidden.
			OnPropertyChanged(() => ActionType);
		}

		#endregion

		#region .Ctors

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="ActionDetailViewModel"/>.
		/// </summary>
		/// <param name="actionType">Действие, на которое ориентирован данный вид.</param>
		/// <param name="targetUse">Значение, определяющее состояние поля выбора объекта, на который ориентировано действие.</param>
		/// <summary>
		/// A page whose action has no target.
		/// </summary>
		protected ActionDetailViewModel(ActionTypes actionType)
			: this(actionType, UseOption.None)
		{
		}

		protected ActionDetailViewModel(ActionTypes actionType, UseOption targetUse)
		{
			_actionType = actionType;
			_targetUse = targetUse;

			// These computed properties are registered so change notifications cover them.
			RegisterProperty((ActionDetailViewModel x) => x.TargetTitle);
			RegisterProperty((ActionDetailViewModel x) => x.TargetImage);

			RegisterProperty((ActionDetailViewModel x) => x.IsActionTypeChangeAllowed);

			{
				// The command enabling comes from the overridable CanExecuteChangeTargetCommand,
				// so derived pages can change when it is enabled.
				var command = new HardCommand(ExecuteChangeTargetCommand, CanExecuteChangeTargetCommand);

				ChangeTargetCommand = command;
				RegisterCommand(command);
			}

			AddValidationRule(() => ActionType, () => this, x => x.ActionType != null, x => Resources.ActionDetailViewModel_ActionTypeField_Error);
			AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => Resources.ActionDetailViewModel_TitleField_Error);
			// A required target adds its own rule; the error is shown on the TargetTitle field
			// because that is what the page shows.
			if (targetUse == UseOption.Required)
				AddValidationRule(() => TargetTitle, () => this, x => x.Target != null, x => Resources.ActionDetailViewModel_TargetTitleField_Error);
		}

		#endregion

		bool IGarvanexPageViewModel.IsValid
		{
			get { return IsValid; }
		}
	}
}
