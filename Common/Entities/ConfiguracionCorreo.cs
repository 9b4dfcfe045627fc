/*
 * Outgoing mail settings found by a code: server, port, user, password, sender address and name,
 * and whether SSL is on. puerto is 0 until set.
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
    public class ConfiguracionCorreo
    {
        public string codigo { get; set; }
        public string servidor { get; set; }
        public int puerto { get; set; }
        public string usuario { get; set; }
        public string contrasenia { get; set; }
        public string correoRemitente { get; set; }
        public string nombreRemitente { get; set; }
        public bool habilitarSsl { get; set; }
    }
}
