/*
 * Declares a StepStatus-typed specialization of the generic visibility converter and adds no
 * members of its own.
 */
using NORVITRA.Application.Classes;
using NORVITRA.Controls.Converters;

namespace NORVITRA.Application.Views
{
  public class ChackImageVisibilityConverter : ValueEqualsParameterVisibilityConverter<StepStatus>
  {
  }
}
