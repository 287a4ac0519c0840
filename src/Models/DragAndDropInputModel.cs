/*
 * Abstract InputModel subtype that adds nothing to Check and Generate.
 */
namespace Quavetia.Models
{
    public abstract class DragAndDropInputModel : InputModel
    {
    }
}
