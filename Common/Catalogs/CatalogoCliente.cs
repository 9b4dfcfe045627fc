/*
 * Flattened client row: client and person ids, name, contact data, RFC, segment, and creation and
 * modification audit. Credit appears twice, as an applies flag with a numeric maximum and as a
 * separate text field. The dates and users here are strings, not DateTime, so they keep whatever
 * text was loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common.Entities;
using Common.ValueObjects;
using Common.Objetos;
using Common.Facturacion40;
using Common.FacturacionCommon;

namespace Common.Catalogs
{
    public class CatalogoCliente
    {
        public bool aplicaCredito { get; set; }
        public string celular { get; set; }
        public string cliente { get; set; }
        public string correo { get; set; }
        public string credito { get; set; }
        public double creditoMaximo { get; set; }
        public string fechaCreacion { get; set; }
        public string fechaModificacion { get; set; }
        public string filtro { get; set; }
        public long idCliente { get; set; }
        public long idPersona { get; set; }
        public string rfc { get; set; }
        public string segmento { get; set; }
        public string telefono { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
    }
}
