/*
 * Three-value enum whose default, ninguno, is 0, so unset fields read as it.
 */
namespace Common.Entities
{
    public enum Operacion
    {
        ninguno = 0,
        kardex = 1,
        grafica = 2
    }
}
