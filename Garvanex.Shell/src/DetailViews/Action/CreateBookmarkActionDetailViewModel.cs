#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;

using CentralServer;

using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

#endregion

namespace Garvanex.Shell.Views.DetailViews.Action
{
	/// <summary>
	/// Представляет управляющий вид для работы с действиями создания закладки на документ.
	/// </summary>
	public class CreateBookmarkActionDetailViewModel : ActionDetailViewModel
	{
		#region Instance Fields

		/// <summary>
		/// Данные, ассоциированные с действием.
		/// </summary>
		private CreateBookmarkData _data = new CreateBookmarkData();

		#endregion

		#region Instance Properties

		/// <summary>
		/// Возвращает или задает команду для изменения объекта, отображаемого в <see cref="SendToProperty"/> свойстве.
		/// </summary>
		/// <value>Команда для изменения объекта, отображаемого в <see cref="SendToProperty"/> свойстве.</value>
		public ICommand SelectSendToCommand { get; private set; }

		/// <summary>
		/// Выполняет действия на выбор объекта, на который будет направляться ссылка на документ.
		/// </summary>
		private void ExecuteSelectSendToCommand()
		{
			// The current recipient id is wrapped in a Resource so the dialog can preselect it; 0
			// means no recipient.
			IResource resource =
				new Resource
				{
					Id = (int) SendToProperty.Value
				};

			// The recipient is updated only when the dialog confirms a user or group.
			if (Utils.SelectUserOrUserGroup(ref resource, true))
				SendToProperty.Value = resource.Id;
		}

		/// <summary>
		/// Определяет признак выполняемости команды <see cref="SelectSendToCommand"/>.
		/// </summary>
		/// <returns><c>true</c>, если команде можно выполняться; иначе - <c>false</c>.</returns>
		private bool CanExecuteSelectSendToCommand()
		{
			return true;
		}

		/// <summary>
		/// Обрабатывает событие об обновлении свойства <see cref="SendToProperty"/>.
		/// </summary>
		/// <param name="sender">Источник события.</param>
		/// <param name="e">Данные об изменении.</param>
		private void SendToProperty_Updating(object sender, EventArgs e)
		{
			// Text and image are rebuilt from the id on every update. The image lookup assumes the
			// id is in the cache, because a missing entry returns null before GetImage16 is
			// called.
			SendToProperty.Text = SendToProperty.Value.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
			SendToProperty.Image = Globals.CurrentSession.DataReader.GetCachedEntity<Resource>((int) SendToProperty.Value).GetImage16();
		}

		/// <summary>
		/// Возвращает или задает объект получателя.
		/// </summary>
		/// <value>Объект получателя.</value>
		[TrackChanges]
		public ImageTextProperty SendToProperty { get; private set; }

		/// <summary>
		/// Возвращает или задает признак запроса описания от пользователя.
		/// </summary>
		/// <value><c>true</c>, если пользователю будет задаваться вопрос для ввода комментария; иначе - <c>false</c>.</value>
		[TrackChanges]
		public bool RequestUserDescription
		{
			// Any mode other than Request reads as false.
			get { return _data.UserDescriptionRequestMode == UserDescriptionRequestModes.Request; }

			[UsedImplicitly]
			[SuppressMessage("ReSharper", "CSharpWarnings::CS0252"), SuppressMessage("ReSharper", "CSharpWarnings::CS0253")]
			set { SetProperty(() => _data.UserDescriptionRequestMode, x => _data.UserDescriptionRequestMode = x, value ? UserDescriptionRequestModes.Request : UserDescriptionRequestModes.NotRequest); }
		}

		/// <summary>
		/// Возвращает или задает заголовок закладки.
		/// </summary>
		/// <value>Заголовок закладки.</value>
		[TrackChanges]
		public string BookmarkTitle
		{
			get { return _data.Title; }

			[UsedImplicitlyAttribute]
			[SuppressMessage( "ReSharper", "CSharpWarnings::CS0252" ), SuppressMessage( "ReSharper", "CSharpWarnings::CS0253" )]
			set { SetProperty(() => _data.Title, x => _data.Title = x, value); }
		}

		/// <summary>
		/// Возвращает или задает дополнительное описание закладки.
		/// </summary>
		/// <value>Дополнительное описание закладки.</value>
		[TrackChanges]
		public string Description
		{
			get { return _data.Description; }

			[UsedImplicitlyAttribute]
			[SuppressMessage( "ReSharper", "CSharpWarnings::CS0252" ), SuppressMessage( "ReSharper", "CSharpWarnings::CS0253" )]
			set { SetProperty(() => _data.Description, x => _data.Description = x, value); }
		}

		/// <summary>
		/// Возвращает или задает таймаут ожидания ответа на запрос уточнения настроек закладки, в секундах.
		/// </summary>
		/// <value>Таймаут ожидания ответа на запрос уточнения настроек закладки, в секундах.</value>
		[TrackChanges]
		public int RequestTimeoutSeconds
		{
			get { return _data.RequestTimeoutSeconds; }

			[UsedImplicitlyAttribute]
			[SuppressMessage( "ReSharper", "CSharpWarnings::CS0252" ), SuppressMessage( "ReSharper", "CSharpWarnings::CS0253" )]
			set { SetProperty(() => _data.RequestTimeoutSeconds, x => _data.RequestTimeoutSeconds = x, value); }
		}

		#endregion

		#region Instance Methods

		/// <summary>
		/// Выполняет инициализацию текущего экземпляра управляющего объекта на основе представленного <paramref name="resource"/>ресурса.
		/// </summary>
		/// <param name="resource">Ресурс, используемый для инициализации текущего объекта.</param>
		/// <param name="response">Результат, полученный из источника данных при инициализации объекта.</param>
		public override void Load(ICSObject resource, ObjectResult response)
		{
			CentralServer.Action action = (CentralServer.Action) resource;

			// An existing action of another type is left untouched, so this page keeps its
			// defaults and does not decode data that belongs to a different type.
			if (!resource.IsNew() && action.ActionType != _actionType)
				return;

			base.Load(resource, response);

			// A new action that arrives with another type starts from empty bookmark data instead
			// of decoding it.
			_data = action.ActionType == _actionType ? action.DecodeAsCreateBookmarkData() : new CreateBookmarkData();
			// Reset sets the recipient without counting as a user edit.
			SendToProperty.Reset(action.ResourceParameterId);
			// Changes are cleared after all fields are loaded, so a freshly opened action does not
			// look modified.
			ResetChanges();
			UpdateState();
		}

		/// <summary>
		/// Выполняет сохранение состояния объекта в представленный <paramref name="resource"/> ресурс.
		/// </summary>
		/// <param name="resource">Ресурс для сохранения состояния объекта.</param>
		/// <param name="request">Запрос сохранения, который будет направлен на сервер.</param>
		public override void Save(ICSObject resource, UpdateRequest request)
		{
			// The common fields are written first, then the bookmark-specific data is encoded into
			// the same action.
			base.Save(resource, request);

			CentralServer.Action action = (CentralServer.Action) resource;

			// The recipient id is saved as is; 0 is saved when no recipient was chosen.
			action.ResourceParameterId = (int) SendToProperty.Value;
			_data.Encode(action);
		}

		/// <summary>
		/// Вычисляет значение заголовка окна за счет комбинирования отображаемых на контроллере значений.
		/// </summary>
		/// <returns>Вычисленный заголовок окна.</returns>
		protected override string GenerateTitle()
		{
			// With no target the first placeholder is empty. The format string used here is the
			// one named for the send-mail action.
			string targetTitle = Target != null ? Target.Title : string.Empty;
			string actionTypeTitle = Garvanex.Data.Localization.Utils.GetDisplayName(_actionType);

			return string.Format(Resources.SendMailActionDetailViewModel_GenerateTitle_Format, targetTitle, actionTypeTitle);
		}

		#endregion

		#region .Ctors

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="CreateBookmarkActionDetailViewModel"/>.
		/// </summary>
		public CreateBookmarkActionDetailViewModel() : base(ActionTypes.CreateDocumentBookmarkAuto, UseOption.OptionallySingle)
		{
			AddValidationRule(() => BookmarkTitle, () => this, x => !string.IsNullOrWhiteSpace(x.BookmarkTitle), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
			// The timeout is checked only when a user comment is requested; then it must lie
			// between 5 and 600 seconds, for example 3 or 601 fails.
			AddValidationRule(() => RequestTimeoutSeconds, () => this, x => !x.RequestUserDescription || x.RequestTimeoutSeconds.IsInRange(5, 600), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 5, 600));

			{
				var command = new HardCommand(ExecuteSelectSendToCommand, CanExecuteSelectSendToCommand);

				SelectSendToCommand = command;
				RegisterCommand(command);
			}

			// The recipient starts at id 0, which means no one has been chosen yet.
			SendToProperty = new ImageTextProperty(0);
			SendToProperty.Updating += SendToProperty_Updating;

			// Registering the property as a sub-model makes its changes count in this view's
			// change tracking.
			RegisterSubModel(() => SendToProperty);
		}

		#endregion
	}
}
