/*
 * Holds one notification about a document: who attends and created it, the branch of origin,
 * creation and delivery dates, an express flag, a transfer marker kept as text, a numeric status
 * and a message; elemento and tipo are integer codes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Common.Facturacion40;
using Common.FacturacionCommon;

namespace Common.Objetos
{
    public class NotificacionDTO
    {
        public string atiende { get; set; }
        public int consecutivo { get; set; }
        /// <summary>1 remission, 5 transfer, 6 scaffolding rental (Elemento).</summary>
        public int elemento { get; set; }
        public bool esExpress { get; set; }
        public string esTransferencia { get; set; }
        public int estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaEntrega { get; set; }
        public long idSucursalOrigen { get; set; }
        public string mensaje { get; set; }
        /// <summary>0 not printed, 1 express not delivered, 2 red folio missing.</summary>
        public int tipo { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
