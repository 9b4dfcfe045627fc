/*
 * Data holder for a red folio linked to an element: folio number, count of folios, branch
 * abbreviation, capture date and user.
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
    public class FolioRojo
    {
        public string abreviaturaSucursal { get; set; }
        public string comentarios { get; set; }
        /// <summary>
        /// consecutivo is int here, while Consumo and Devolucion use decimal for theirs.
        /// </summary>
        public int consecutivo { get; set; }
        public int consecutivoElemento { get; set; }
        public Elemento elemento { get; set; }
        public DateTime fechaCaptura { get; set; }
        public DateTime fechaCreacion { get; set; }
        public int folioRojo { get; set; }
        /// <summary>
        /// idElemento is long, but idFolioRojo is int.
        /// </summary>
        public long idElemento { get; set; }
        public int idFolioRojo { get; set; }
        public int numeroFolios { get; set; }
        public string usuarioCaptura { get; set; }
        public string usuarioCreacion { get; set; }
    }
}
