#region Using Directives

using System;

using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;

#endregion

namespace Garvanex.Shell.Views.DetailViews
{
	/// <summary>
	/// Представляет управляющий вид панели, который предоставляет значение заголовка.
	/// </summary>
	/// <seealso cref="GarvanexPageViewModel"/>
	/// <seealso cref="ITitleProvider"/>
	public abstract class TitleProviderResourcePageViewModel : GarvanexPageViewModel, ITitleProvider
	{
		#region Instance Fields

		/// <summary>
		/// Признак автозаполнения заголовка.
		/// </summary>
		protected bool IsAutoTitle;

		/// <summary>
		/// Заголовок ресурса.
		/// </summary>
		protected string ViewTitle;

		#endregion

		#region Event Handling

		/// <summary>
		/// Обрабатывает событие вычисления значения, требуемого для сохранения управляющего вида.
		/// </summary>
		/// <param name="sender">Источник события.</param>
		/// <param name="e">Данные о событии.</param>
		private void TitleProviderResourcePageViewModelUpdating(object sender, EventArgs e)
		{
			// Once Title has been set through the property, the generated title no longer
			// overwrites it.
			if (!IsAutoTitle)
				return;

			// A null from GenerateTitle becomes an empty string, and surrounding spaces are
			// trimmed, so ViewTitle is never null here.
			string title =
				(GenerateTitle() ?? "").Trim();

			// Written to the field directly, so no property change notification is raised for the
			// generated title.
			ViewTitle = title;
		}

		#endregion

		#region ITitleProvider Members

		/// <summary>
		/// Возвращает заголовок текущего управляющего вида.
		/// </summary>
		/// <value>Заголовок текущего управляющего вида.</value>
		[NotifyPropertyChanged(false)]
		public string Title
		{
			get { return ViewTitle; }

			[UsedImplicitly]
			set
			{
				// Any assignment through the property, even of the same value, turns automatic
				// titling off for good on this instance.
				IsAutoTitle = false;

				SetField(ref ViewTitle, value);
			}
		}

		#endregion

		#region Instance Methods

		/// <summary>
		/// Вычисляет значение заголовка окна за счет комбинирования отображаемых на контроллере значений.
		/// </summary>
		/// <returns>Вычисленный заголовок окна.</returns>
		protected virtual string GenerateTitle()
		{
			// The default returns null, which the updating handler turns into an empty title.
			return null;
		}

		#endregion

		#region .Ctors

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="TitleProviderResourcePageViewModel"/>.
		/// </summary>
		protected TitleProviderResourcePageViewModel()
		{
			// The title is recomputed on every Updating event while automatic titling is on.
			Updating += TitleProviderResourcePageViewModelUpdating;
		}

		#endregion
	}
}
