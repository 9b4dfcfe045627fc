using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Data;

namespace Domain.Models
{
    public class NominaModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public long altaMovimientoNomina(MovimientoNomina movimientoNomina)
        {
            throw new NotImplementedException();
        }

        public bool eliminarMovimiento(long idMovimientoNomina, long idEmpleado)
        {
            throw new NotImplementedException();
        }

        public long guardar(Nomina nomina)
        {
            throw new NotImplementedException();
        }

        public List<ConceptoNomina> listaConceptosNomina(bool verActivos, bool ocultarPercepciones)
        {
            throw new NotImplementedException();
        }

        public List<ConceptoNomina> listaConceptosVacaciones()
        {
            throw new NotImplementedException();
        }

        public List<Nomina> listaNomina(long idSucursal, bool esDescargar, int identificador)
        {
            throw new NotImplementedException();
        }

        public bool migrarDescargarMovimientosNomina(Nomina nomina, long idSucursal, ModoMovimiento modoMovimiento, int identificador)
        {
            throw new NotImplementedException();
        }

        public long modificarMovimientoNomina(MovimientoNomina movimientoNomina)
        {
            throw new NotImplementedException();
        }

        public List<MovimientoNomina> movimientosNominaEmpleado(long idEmpleado, long idNomina, bool verPercepciones)
        {
            throw new NotImplementedException();
        }

        public MovimientoNomina movimientosNominaPorId(long idMovimientoNomina)
        {
            throw new NotImplementedException();
        }

        public Nomina nominaPorFecha(DateTime fecha, long idSucursal)
        {
            throw new NotImplementedException();
        }

        public Nomina nominaPorId(long idNomina)
        {
            throw new NotImplementedException();
        }

        public void procesarNomina(Nomina nomina)
        {
            throw new NotImplementedException();
        }

        public List<CatalogoGenerico> semanasNomina(long idSucursal)
        {
            throw new NotImplementedException();
        }

        public DataTable tablaMovimientosNomina(long idNomina, long idEmpleado)
        {
            throw new NotImplementedException();
        }
    }
}
