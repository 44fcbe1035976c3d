namespace LANBERO.UI.Models;

/// <summary>
/// A create or update modal of a listing page: its element id, the page handler its form posts to
/// and the form partial it shows.
/// </summary>
public class ModalTemplate
{
    public string Id { get; private set; } = "";
    public string Handler { get; private set; } = "";
    public string FormPath { get; private set; } = "";
    public bool IsCreateMode { get; private set; }
    public bool ReadOnly { get; private set; }

    public static ModalTemplate Create(string id, string handler, string formPath, bool isCreateMode, bool readOnly)
        => new() { Id = id, Handler = handler, FormPath = formPath, IsCreateMode = isCreateMode, ReadOnly = readOnly };
}
