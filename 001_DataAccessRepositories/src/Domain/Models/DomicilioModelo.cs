using System;
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Data;

namespace Domain.Models
{
    public class DomicilioModelo
    {
        private readonly RepositorioDomicilio repositorioDomicilio = new RepositorioDomicilio();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public Domicilio domicilioPorId(long idDomicilio)
        {
            return repositorioDomicilio.domicilioPorId(idDomicilio, tipoConexion);
        }

        public DataTable domiciliosPersona(long idPersona)
        {
            return repositorioDomicilio.domiciliosPersona(idPersona, tipoConexion);
        }

        public DataTable clienteDomicilio()
        {
            return repositorioDomicilio.clienteDomicilio(tipoConexion);
        }

        /// <summary>
        /// An update is written; the source has no address insert, so another movement writes nothing.
        /// </summary>
        public void guardaMigradoDescargado(Domicilio domicilio, TipoMovimiento tipoMovimiento)
        {
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                throw new NotImplementedException();
            if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                repositorioDomicilio.actualizarDomicilio(domicilio, tipoConexion);
        }

        /// <summary>
        /// Updates an existing address and returns its id; a new one (idDomicilio 0) has no insert in
        /// the source yet.
        /// </summary>
        public long guardar(Domicilio domicilio)
        {
            if (domicilio.idDomicilio == 0)
                throw new NotImplementedException();
            return repositorioDomicilio.actualizarDomicilio(domicilio, tipoConexion);
        }
    }
}
