/*
 * Daily withdrawals and single withdrawals are looked up and saved through a RepositorioRetiro
 * owned by the instance, each call forwarding tipoConexion (LOCAL unless set first). The save
 * methods return whatever entity the repository hands back.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;

namespace Domain.Models
{
    public class RetiroModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;
        private RepositorioRetiro repositorioRetiro = new RepositorioRetiro();

        public RetiroDiario buscarRetiroDiario(RetiroDiario retiroDiario)
        {
            return repositorioRetiro.buscarRetiroDiario(retiroDiario, tipoConexion);
        }

        public RetiroDiario guardarRetiroDiario(RetiroDiario retiroDiario)
        {
            return repositorioRetiro.guardarRetiroDiario(retiroDiario, tipoConexion);
        }

        public Retiro guardarRetiro(Retiro retiro)
        {
            return repositorioRetiro.guardarRetiro(retiro, tipoConexion);
        }
    }
}
