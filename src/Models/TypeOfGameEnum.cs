/*
 * Lists the two game modes, Training and MakeNoMistake.
 */
namespace Quavetia.Models
{
    public enum TypeOfGameEnum
    {
        Training, MakeNoMistake
    }
}
