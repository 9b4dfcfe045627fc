using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioRequisicionTests
    {
        public RepositorioRequisicionTests()
        {
            BaseDatos.Preparar("requisicion", "area");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into area (idArea, descripcion, estatus) values (1,'VENTAS',1),(2,'ALMACEN',1)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into requisicion (idRequisicion, consecutivo, idAreaOrigen, idAreaDestino, estatus, comentarios, fechaRequerida, idSucursal) values " +
                "(1,1,1,2,3,'CEMENTO','2024-03-10',1),(2,2,1,2,0,'','2024-03-20',1),(3,3,1,2,0,'','2024-03-10',2),(4,4,1,9,0,'','2024-03-10',1)");
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
        }

        [Fact]
        public void traeLasRequisicionesDeLaSucursalEnElPeriodoConSusAreas()
        {
            CatalogoRequisicion requisicion = new RequisicionModelo().obtenerRequisiciones(new DateTime(2024, 3, 1, 9, 30, 0), new DateTime(2024, 3, 15, 9, 30, 0)).Single();
            Assert.Equal(1, requisicion.consecutivo);
            Assert.Equal("VENTAS", requisicion.origen);
            Assert.Equal("ALMACEN", requisicion.destino);
            Assert.Equal(EstatusRequisicion.SURTIDA, requisicion.estatus);
        }
    }
}
