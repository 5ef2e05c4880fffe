/*
 * Maps a StepStatus to a Color for a multi-binding. The first value should be an ItemsControl
 * whose resources hold a "Colors" array of Color. The second value is the status. Pending, Success
 * and Failure pick entries 0, 1 and 2. Missing owner or array yields fixed fallback colors.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using NORVITRA.Application.Classes;

namespace NORVITRA.Application.Converters
{
	public class StepStatusToBrushConverter : IMultiValueConverter
	{
		public object Convert( object[] values, Type targetType, object parameter, CultureInfo culture )
		{
			if (values == null)
			{
				return null;
			}

			// Accepts an ItemsControl or a subclass; a null or unset entry falls through to the
			// fallback color below.
			if( values[0] != null && values[0] != DependencyProperty.UnsetValue && !( values[0] is ItemsControl ) ) {
				throw new ArgumentException();
			}

			// The values array needs at least two entries, and the second must be a non-null
			// StepStatus.
			if ( values[1].GetType() != typeof(StepStatus) )
			{
				throw new ArgumentException();
			}

			ItemsControl owner = values[0] as ItemsControl;
			if ( owner == null ) {
				// error - аварийно возвращаем "красный" цвет
				return (Color)ColorConverter.ConvertFromString( "#FF0000" );
			}

			// The array needs at least three entries, or indexing throws.
			Color[] parameters = owner.Resources[ "Colors" ] as Color[];
			if (parameters == null)
			{
				// error - аварийно возвращаем "зеленый" цвет
				return (Color)ColorConverter.ConvertFromString( "#00FF00" );
			}

			StepStatus status = (StepStatus)values[1];
			switch (status)
			{
				case StepStatus.Pending:
				    return parameters[0];

				case StepStatus.Success:
				    return parameters[1];

				case StepStatus.Failure:
					return parameters[2];
			}

			// Any status outside the three handled values throws.
			throw new ArgumentOutOfRangeException();
		}

		public object[] ConvertBack( object value, Type[] targetTypes, object parameter, CultureInfo culture )
		{
			// Conversion is one-way only.
			throw new NotSupportedException();
		}
	}
}
