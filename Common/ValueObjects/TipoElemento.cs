/*
 * TICKET (0) and REMISION (1) carry aliases; values 2 to 7 are each separate.
 */
namespace Common.ValueObjects
{
    public enum TipoElemento
    {
        TICKET = 0,
        TicketNormal = TICKET,
        REMISION = 1,
        Remision = REMISION,
        remision = REMISION,
        RemisionNormal = REMISION,
        RemisionEspecial = 2,
        RemisionPedido = 3,
        RemisionVitamina = 4,
        Traspaso = 5,
        RentaNormal = 6,
        /// <summary>
        /// This is 7 here, but Elemento puts Consolidado at 4, so a cast between the two enums
        /// picks a different member.
        /// </summary>
        CONSOLIDADO = 7
    }
}
