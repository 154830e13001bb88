namespace Brimeto.CheckForUpdates
{
  /// <summary>
  /// Handler for OptionsManager.OptionValueChanged.
  /// </summary>
  public delegate void OptionsEventHandler(OptionValueChangeArgs e);

  /// <summary>
  /// Handler for ProjectOptionsManager.ProjectOptionValueChanged.
  /// </summary>
  public delegate void ProjectOptionsEventHandler(OptionValueChangeArgs e);

  /// <summary>
  /// Marks a ContainerControl as a page of the options dialog.
  /// </summary>
  public interface IOptionsPage
  {
  }
}
