#region Using Directives

using Garvanex.Infrastructure.Bindings;

#endregion

namespace Garvanex.Shell.Views.DetailViews
{
	/// <summary>
	/// Представляет управляющий вид страницы, основывающийся на интерфейсе <see cref="IGarvanexPageViewModel"/>.
	/// </summary>
	public abstract class GarvanexPageViewModel : ChangeableViewModel, IGarvanexPageViewModel
	{
		#region IGarvanexPageViewModel Members

		/// <summary>
		/// Возвращает управляющий вид, в котором отображается текущий управляющий вид.
		/// </summary>
		/// <value>
		/// Управляющий вид, в котором отображается текущий управляющий вид.
		/// </value>
		public IGarvanexObjectViewModel ParentViewModel { get; protected set; }

		/// <summary>
		/// Устанавливает управляемый вид, в котором отображается текущий управляющий вид.
		/// </summary>
		/// <param name="viewModel">Управляющий вид, в котором отображается текущий управляющий вид.</param>
		public void SetParent(IGarvanexObjectViewModel viewModel)
		{
			// The parent is stored before OnParent runs, so overrides can already read
			// ParentViewModel.
			ParentViewModel = viewModel;
			OnParent(viewModel);
		}

		/// <summary>
		/// Активирует текущую страницу.
		/// </summary>
		public void Activate()
		{
			// Activation only forwards to OnActivating; derived pages use it to refresh bindings
			// each time the page is shown.
			OnActivating();
		}

		#endregion

		#region Instance Methods

		/// <summary>
		/// Выполняет инициализацию управляющего вида при создании.
		/// </summary>
		/// <remarks>
		/// Должен быть переопределен необходимым кодом в производных классах для инициализации начального состояния управляющего вида при создании.
		/// <para>Если полноценная инициализация управляющего вида при создании невозможна, он должен быть оставлен в неинициализированном состояни, которое исключает неправильное функционирование при открытии в дальнейшем.</para>
		/// <para>При невозможности выполнения полноценной инициализации при создании желательно задавать в неинициализированном виде необходимые поля для возможности выполнения полной инициализации при открытии данного управляющего вида.</para>
		/// </remarks>
		public virtual void Initialize()
		{}

		/// <summary>
		/// Обрабатывает событие самоактивации для производных классов.
		/// </summary>
		protected virtual void OnActivating()
		{}

		/// <summary>
		/// Обрабатывает событие размещения страницы в управляющем виде.
		/// </summary>
		/// <param name="viewModel">Управляющий вид, который разместил страницу.</param>
		protected virtual void OnParent(IGarvanexObjectViewModel viewModel)
		{}

		#endregion

		#region .Ctors

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="GarvanexPageViewModel"/>.
		/// </summary>
		protected GarvanexPageViewModel()
		{}

		#endregion

		/// <summary>
		/// Explicit implementation exposes the validation state from ChangeableViewModel through
		/// the page interface.
		/// </summary>
		bool IGarvanexPageViewModel.IsValid
		{
			get { return IsValid; }
		}
	}
}
