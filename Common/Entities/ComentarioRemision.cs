/*
 * Comment on a remission: its own int id, the remission's long id, a consecutive, the element it
 * refers to, the text, and the creation date and user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Catalogs;
using Common.ValueObjects;
using Common.Objetos;
using Common.Facturacion40;
using Common.FacturacionCommon;

namespace Common.Entities
{
    public class ComentarioRemision
    {
        public string comentarios { get; set; }
        public int consecutivo { get; set; }
        public Elemento elemento { get; set; }
        public DateTime fechaCreacion { get; set; }
        public int idComentarioRemision { get; set; }
        public long idRemision { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
