/*
 * Reads and writes remision records in MySQL: the header row, its product lines, one delivery-flow
 * row per trip, the products sent on each trip, and comments. The ExecuteNonQuery and
 * ExecuteReaderParameters helpers get only SQL text and a TipoConexion. Bound values travel
 * through the shared parameters list, so each method refills that list right before its query. Any
 * nested repository call replaces the list. Fixed SQL is built once in the constructor. Other SQL
 * comes from ConsultaRemision or is composed per call, with line values formatted into the text.
 * guardar creates a remision, updateFlujoPedido and regresarFlujoRemisiones move its flow, and
 * buscar loads it back.
 */
using Common.Catalogs;
using Common.Cache;
using Common.Entities;
using Common.Listados;
using Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using Common.Objetos;
using Common.Querys;
using Common.Facturacion40;

namespace DataAccess.Repositories
{
    /// <summary>
    /// The TipoConexion argument lets one method run against different connections. Some steps run
    /// only for TipoConexion.Local: id and sequence generation and the product-line insert in
    /// guardar, and the print counter and cancellation updates.
    /// </summary>
    public class RepositorioRemision:RepositorioMaestro,IRepositorioRemision
    {
        /// <summary>
        /// These hold the SQL texts the methods share. Most are filled once in the constructor and
        /// only read with ToString afterwards. insertProductoRemision and
        /// insertProductosViajeRemision are rebuilt at the start of every call that uses them,
        /// because rows are appended to them; reusing one would keep the previous call's rows in
        /// the statement.
        /// </summary>
        StringBuilder insertRemision, insertProductoRemision, selectSecuenciaIdentificador, selectSecuenciaCotizacion, updateNumeroImpresion, updateCancelarRemision, updatePagarRemision,
        actualizarCotizacion, eliminarProductosRemision, insertFlujoRemision, selectFlujosRemision, regresarFlujoRemision, selectFlujoRemision, selectValidarFlujo, insertProductosViajeRemision, selectProductosViajeRemision;
               
        public RepositorioRemision()
        {
            // Columns and VALUES placeholders pair up by position. A new column must be added to
            // both lists, and guardar must add a parameter with the same name.
            insertRemision = new StringBuilder(string.Format("insert into {0} (idRemision,numeroCotizacion,consecutivo,tipo,idCliente,idDomicilio,fechaEntrega,idSucursal,recibe,estatus,descuento,monto,iva,parametro,envio,envioDomingo,total,impreso,atiende,entrega,fechaPago,motivoCancelacion,llaveComprobante,esFrente,fleteDomingo,pagado,envioExpress,envioCredito,mejoravit,montosCeros,numeroImpresion,usuarioCreacion,fechaCreacion,usuarioCancelacion,fechaCancelacion,comentarios,usuarioPago,sucursalPago,esTransferencia) values (@idRemision,@numeroCotizacion,@consecutivo,@tipo,@idCliente,@idDomicilio,@fechaEntrega,@idSucursal,@recibe,@estatus,@descuento,@monto,@iva,@parametro,@envio,@envioDomingo,@total,@impreso,@atiende,@entrega,@fechaPago,@motivoCancelacion,@llaVeComprobante,@esFrente,@fleteDomingo,@pagado,@envioExpress,@envioCredito,@mejoravit,@montosCeros,@numeroImpresion,@usuarioCreacion,@fechaCreacion,@usuarioCancelacion,@fechaCancelacion,@comentarios,@usuarioPago,@sucursalPago,@esTransferencia)" ,Tablas.REMISION ));
            // Returns a new consecutivo from the database function obtenerSecuencia for the given
            // branch. It also returns an idRemision: CODIGO_MODELO followed by the first 16
            // characters of the current time formatted as year, month, day, hour, minute, second
            // and fraction. That is 14 digits down to the second plus the first two fraction
            // digits, so two calls in the same hundredth of a second with the same prefix produce
            // the same id.
            selectSecuenciaIdentificador = new StringBuilder("select obtenerSecuencia('1',@idSucursal) as consecutivo, CONCAT(@CODIGO_MODELO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as idRemision");
            // Same shape as the previous query, but the sequence result is returned as
            // numeroCotizacion. guardar runs this one for any accion other than RegistrarRemision.
            selectSecuenciaCotizacion = new StringBuilder("select obtenerSecuencia('17',@idSucursal) as numeroCotizacion, CONCAT(@CODIGO_MODELO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as idRemision");
            // The increment happens in SQL, so each call adds exactly one to the stored count
            // without reading it first; impreso is set to 1 every time.
            updateNumeroImpresion = new StringBuilder(string.Format("update {0} set numeroImpresion=numeroImpresion+1, impreso=1 where idRemision=@idRemision", Tablas.REMISION));
            updateCancelarRemision = new StringBuilder(string.Format("update {0} set motivoCancelacion=@motivoCancelacion, usuarioCancelacion=@usuarioCancelacion, fechaCancelacion=@fechaCancelacion, estatus=@estatus where idRemision=@idRemision", Tablas.REMISION));
            updatePagarRemision = new StringBuilder(string.Format("update {0} set estatus=@estatus, fechaPago=@fechaPago, pagado=@pagado, usuarioPago=@usuarioPago, sucursalPago=@sucursalPago where idRemision=@idRemision", Tablas.REMISION));
            // The update rewrites most header columns. It leaves idCliente, numeroCotizacion,
            // consecutivo, idSucursal, estatus, pagado, the payment and cancellation data and
            // numeroImpresion as they are. guardar binds more parameters than this statement uses.
            actualizarCotizacion = new StringBuilder(string.Format("update {0} set tipo=@tipo,fechaEntrega=@fechaEntrega,recibe=@recibe,descuento=@descuento,monto=@monto,iva=@iva,parametro=@parametro,envio=@envio,envioDomingo=@envioDomingo,total=@total,impreso=@impreso,atiende=@atiende,entrega=@entrega,fechaPago=@fechaPago,fleteDomingo=@fleteDomingo,envioExpress=@envioExpress,envioCredito=@envioCredito,mejoravit=@mejoravit,usuarioCreacion=@usuarioCreacion,fechaCreacion=@fechaCreacion,comentarios=@comentarios,idDomicilio=@idDomicilio,esTransferencia=@esTransferencia where idRemision=@idRemision", Tablas.REMISION));
            // Removes every product line of the remision. guardar runs it right after a quotation
            // update, so the lines inserted next form the complete new set.
            eliminarProductosRemision = new StringBuilder(string.Format("delete from {0} where idRemision=@idRemision",Tablas.PRODUCTO_REMISION));
            // chofer, checador, idCamion and idSucursalFrente start at -1. regresarFlujoRemisiones
            // writes the same -1 values when it moves a flow back before the route stage.
            insertFlujoRemision = new StringBuilder(string.Format("insert into {0} (idRemision,estatus,fechaGuardado,fechaImpreso,fechaProceso,fechaCargando,fechaRuta,fechaEntregado,fechaCancelado,chofer,checador,idCamion,usuarioCancelado,motivoCancelacion,fechaClienteLleva,fechaFrente,idSucursalFrente) values (@idRemision,@estatus,@fechaGuardado,@fechaImpreso,@fechaProceso,@fechaCargando,@fechaRuta,@fechaEntregado,@fechaCancelado,-1,-1,-1,@usuarioCancelado,@motivoCancelacion,@fechaClienteLleva,@fechaFrente,-1)", Tablas.FLUJO_REMISION));
            // Reads the flow of a single trip. selectFlujosRemision below has the same columns but
            // no trip filter, so it returns every trip of the remision.
            selectFlujoRemision = new StringBuilder(string.Format("select idRemision,estatus,fechaGuardado,fechaImpreso,usuarioImpresion,fechaProceso,usuarioProceso,fechaCargando,usuarioCargando,fechaRuta,usuarioRuta,observacionSalida,chofer,idCamion,checador,fechaEntregado,usuarioEntregado,observacionEntrega,fechaCancelado,usuarioCancelado,motivoCancelacion,usuarioClienteLleva,fechaClienteLleva,usuarioFrente,fechaFrente,idSucursalFrente,numeroViaje,fechaNoEntregado,usuarioNoEntregado,observacionNoEntregado,viajeCompleto from {0} where idRemision=@idRemision and numeroViaje=@numeroViaje",Tablas.FLUJO_REMISION));
            selectFlujosRemision = new StringBuilder(string.Format("select idRemision,estatus,fechaGuardado,fechaImpreso,usuarioImpresion,fechaProceso,usuarioProceso,fechaCargando,usuarioCargando,fechaRuta,usuarioRuta,observacionSalida,chofer,idCamion,checador,fechaEntregado,usuarioEntregado,observacionEntrega,fechaCancelado,usuarioCancelado,motivoCancelacion,usuarioClienteLleva,fechaClienteLleva,usuarioFrente,fechaFrente,idSucursalFrente,numeroViaje,fechaNoEntregado,usuarioNoEntregado,observacionNoEntregado,viajeCompleto from {0} where idRemision=@idRemision", Tablas.FLUJO_REMISION));
            // The inner string.Format puts the literal text {0} back into the SQL.
            // regresarFlujoRemisiones later fills that placeholder with extra SET assignments. Any
            // literal brace added to this text would break that second Format call.
            regresarFlujoRemision = new StringBuilder(string.Format("update {0} set estatus=@estatus {1} where idRemision=@idRemision and numeroViaje=@numeroViaje", Tablas.FLUJO_REMISION,"{0}"));
            // Checks whether the trip-1 flow row already exists. guardar and registrarFlujo insert
            // a flow row only when this query returns no rows, so saving the same remision again
            // does not add a second trip-1 row.
            selectValidarFlujo = new StringBuilder(string.Format("select idRemision from {0} where idRemision=@idRemision and numeroViaje=1",Tablas.FLUJO_REMISION));
            // The join to the product table adds descripcion and codigoInterno to each trip line.
            // productosEnvioTotales removes the trailing trip filter by exact text match, so that
            // filter text must stay identical in both places.
            selectProductosViajeRemision = new StringBuilder(string.Format("select A.idProductoViaje,A.idRemisionTraspaso,A.idProducto,A.cantidad,A.cantidadEnviar,A.precio,A.importe,A.iva,A.subtotal,A.descuento,A.total,A.atipica,A.consecutivoPromocion,A.idIncidenciaCliente,A.precioCompra,A.numeroViaje,A.idProductoRemision,B.descripcion,B.codigoInterno from {0} A inner join {1} B on (A.idProducto=B.idProducto) where A.idRemisionTraspaso=@idRemision and numeroViaje=@numeroViaje", Tablas.PRODUCTO_VIAJE_REMISION,Tablas.PRODUCTO));
        }

        /// <summary>
        /// Saves a remision or quotation and returns its identifiers; a DTO with zero ids means
        /// nothing was written. A new remision on the Local connection first gets its id and
        /// counter from the database. Then the header is inserted, or an existing quotation is
        /// updated and its lines are replaced. The product lines follow, and finally a trip-1 flow
        /// row is added if the remision has a consecutivo.
        /// </summary>
        public RemisionDTO guardar(Remision remision, TipoConexion tipoConexion)
        {
            // bandera stays true unless this call generated the ids. If it generated them, the
            // header is always inserted, even when accion is ActualizarCotizacion, because the
            // record does not exist yet.
            bool bandera = true;
            RemisionDTO resultadoGuardar = new RemisionDTO()
            {
                idRemision = 0,
                consecutivo = 0,
                numeroCotizacion = 0
            };
            // The column list has no VALUES rows yet. They are appended below for each product
            // line.
            insertProductoRemision = new StringBuilder(String.Format("insert into {0} (idRemision,idProducto,cantidad,precio,importe,iva,subtotal,descuento,total,atipica, consecutivoPromocion,idIncidenciaCliente,precioCompra) values ", Tablas.PRODUCTO_REMISION));
            parameters = new List<MySqlParameter>();

            int resultado = -1;

            // Ids are generated only when idRemision is 0 and the connection is Local. On any
            // other connection, callers must pass the id already assigned, because it is bound as
            // given.
            if (remision.idRemision == 0 && tipoConexion== TipoConexion.Local)
            {
                bandera = false;
                // The sequence uses the branch of the logged-in user from UsuarioLoginCache. The
                // header below stores remision.sucursal instead, so the two can differ.
                parameters.Add(new MySqlParameter("@idSucursal", Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal));
                parameters.Add(new MySqlParameter("@CODIGO_MODELO", remision.CODIGO_MODELO));
                DataTable dataTableSecuencias = new DataTable();
                if (remision.accion == AccionesRemision.RegistrarRemision)
                {
                    dataTableSecuencias =ExecuteReaderParameters(selectSecuenciaIdentificador.ToString(),tipoConexion);
                }
                else
                {
                    dataTableSecuencias = ExecuteReaderParameters(selectSecuenciaCotizacion.ToString(), tipoConexion);
                }
                // If the sequence query returns no row, the method returns the zero DTO before
                // anything is written.
                if (dataTableSecuencias.Rows.Count == 0)
                {
                    return resultadoGuardar;
                }
                DataRow dataRowSecuencias = dataTableSecuencias.Rows[0];
                // The prefix plus the 16 time digits must parse as a long. The largest long has 19
                // digits, so CODIGO_MODELO can add at most three digits.
                remision.idRemision = long.Parse(dataRowSecuencias["idRemision"].ToString());
                // Only one counter is filled. A remision gets consecutivo and keeps
                // numeroCotizacion as passed; any other accion gets numeroCotizacion and keeps
                // consecutivo. Both come from the same sequence row.
                if (remision.accion == AccionesRemision.RegistrarRemision)
                {
                    remision.consecutivo = int.Parse(dataRowSecuencias["consecutivo"].ToString());
                }
                else
                {
                    remision.numeroCotizacion = int.Parse(dataRowSecuencias["numeroCotizacion"].ToString());
                }
            }            

            // Clearing removes the sequence parameters, so the header statements bind only the
            // values added below. @idSucursal is added again, this time from the remision's own
            // branch.
            parameters.Clear();
            parameters.Add(new MySqlParameter("@idRemision", remision.idRemision));
            parameters.Add(new MySqlParameter("@numeroCotizacion", remision.numeroCotizacion));
            parameters.Add(new MySqlParameter("@consecutivo", remision.consecutivo));
            parameters.Add(new MySqlParameter("@tipo", remision.tipo.idTipo));
            parameters.Add(new MySqlParameter("@idCliente", remision.cliente.idCliente));
            parameters.Add(new MySqlParameter("@idDomicilio", remision.domicilio.idDomicilio));
            parameters.Add(new MySqlParameter("@fechaEntrega", remision.fechaEntrega));
            parameters.Add(new MySqlParameter("@idSucursal", remision.sucursal.idSucursal));
            // recibe, atiende, comentarios and usuarioPago are upper-cased before saving. Calling
            // ToUpper requires each of them to be non-null, or the save stops with a
            // NullReferenceException before any write.
            parameters.Add(new MySqlParameter("@recibe", remision.recibe.ToUpper()));
            parameters.Add(new MySqlParameter("@estatus", remision.estatus));
            parameters.Add(new MySqlParameter("@descuento", remision.descuento));
            parameters.Add(new MySqlParameter("@monto", remision.monto));
            parameters.Add(new MySqlParameter("@iva", remision.iva));
            parameters.Add(new MySqlParameter("@parametro", remision.parametro));
            parameters.Add(new MySqlParameter("@envio", remision.envio));
            parameters.Add(new MySqlParameter("@envioDomingo", remision.envioDomingo));
            parameters.Add(new MySqlParameter("@total", remision.total));
            parameters.Add(new MySqlParameter("@impreso", remision.impreso));
            parameters.Add(new MySqlParameter("@atiende", remision.atiende.ToUpper()));
            parameters.Add(new MySqlParameter("@entrega", remision.entrega));
            parameters.Add(new MySqlParameter("@fechaPago", remision.fechaPago));
            parameters.Add(new MySqlParameter("@motivoCancelacion", remision.motivoCancelacion));
            parameters.Add(new MySqlParameter("@llaveComprobante", remision.llaveComprobante));
            parameters.Add(new MySqlParameter("@esFrente", remision.esFrente));
            parameters.Add(new MySqlParameter("@fleteDomingo", remision.fleteDomingo));
            parameters.Add(new MySqlParameter("@pagado", remision.pagado));
            parameters.Add(new MySqlParameter("@envioExpress", remision.envioExpress));
            parameters.Add(new MySqlParameter("@envioCredito", remision.envioCredito));
            parameters.Add(new MySqlParameter("@mejoravit", remision.mejoravit));
            parameters.Add(new MySqlParameter("@montosCeros", remision.montosCeros));
            parameters.Add(new MySqlParameter("@numeroImpresion", remision.numeroImpresion));
            parameters.Add(new MySqlParameter("@usuarioCreacion", remision.usuarioCreacion));
            parameters.Add(new MySqlParameter("@fechaCreacion", remision.fechaCreacion));
            parameters.Add(new MySqlParameter("@usuarioCancelacion", remision.usuarioCancelacion));
            parameters.Add(new MySqlParameter("@fechaCancelacion", remision.fechaCancelacion));
            parameters.Add(new MySqlParameter("@comentarios", remision.comentarios.ToUpper()));
            parameters.Add(new MySqlParameter("@usuarioPago", remision.usuarioPago.ToUpper()));
            // sucursalPago is read only when the remision is paid. An unpaid remision stores NULL
            // there, and buscar reads that NULL back as idSucursal 0.
            if (remision.pagado)
            {
                parameters.Add(new MySqlParameter("@sucursalPago", remision.sucursalPago.idSucursal));
            }
            else
            {
                parameters.Add(new MySqlParameter("@sucursalPago", null));
            }
            parameters.Add(new MySqlParameter("@esTransferencia", remision.esTransferencia));
            // The update path needs all three conditions: the ActualizarCotizacion accion, an
            // existing id, and ids that were not generated in this call. Every other combination
            // inserts a new header with the bound idRemision.
            if ((remision.accion == AccionesRemision.ActualizarCotizacion && remision.idRemision > 0)&&bandera)
            {
                resultado = ExecuteNonQuery(actualizarCotizacion.ToString(),tipoConexion);
                // The old lines are deleted only if the header update changed a row. resultado
                // then holds the number of deleted lines, so the lines, the DTO and the rest below
                // go ahead only when the quotation had at least one line before.
                if (resultado > 0)
                {
                    resultado = ExecuteNonQuery(eliminarProductosRemision.ToString(), tipoConexion);
                }
            }
            else
            {
                resultado = ExecuteNonQuery(insertRemision.ToString(), tipoConexion);
            }

            if (resultado > 0)
            {
                // Product lines are written only on the Local connection. On other connections a
                // successful save writes the header and fills the DTO, but adds no lines.
                if (tipoConexion== TipoConexion.Local) {
                    List<String> productos= new List<string>();
                    foreach (ProductoRemision productoRemision in remision.productosRemision)
                    {
                        // Each line's values are formatted into the SQL text with String.Format,
                        // not bound as parameters, in the invariant culture.
                        productos.Add(String.Format(CultureInfo.InvariantCulture, "({0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12})", 
                        remision.idRemision, productoRemision.idProducto,productoRemision.cantidad,productoRemision.precio,productoRemision.importe,productoRemision.iva,
                        productoRemision.subtotal,productoRemision.descuento,productoRemision.total,productoRemision.atipica, productoRemision.consecutivoPromocion,
                        productoRemision.idIncidenciaCliente, productoRemision.precioCompra));
                    }
                    // All lines go into one multi-row INSERT: the tuples are joined by commas and
                    // the statement ends with a semicolon. Example: two lines produce "values
                    // (…),(…);".
                    insertProductoRemision.Append(String.Join(",", productos));
                    insertProductoRemision.Append(";");
                    resultado = ExecuteNonQuery(insertProductoRemision.ToString(), tipoConexion);
                }
                // The DTO is filled only when the header step changed at least one row, so callers
                // can test idRemision for 0 to detect failure.
                resultadoGuardar.idRemision = remision.idRemision;
                resultadoGuardar.consecutivo = remision.consecutivo;
                resultadoGuardar.numeroCotizacion = remision.numeroCotizacion;
                resultadoGuardar.tipoRemision = remision.tipo;
            }
            // This step depends only on consecutivo, not on the earlier result. A quotation saved
            // with consecutivo 0 gets no flow row here.
            if (remision.consecutivo > 0)
            {
                if (remision.flujo == null)
                {
                    // A missing flujo is replaced by a new FlujoRemision, so the date parameters
                    // below read its default values instead of failing on null.
                    remision.flujo = new FlujoRemision();
                }
                parameters.Clear();
                parameters.Add(new MySqlParameter("@idRemision", remision.idRemision));
                // The first flow row always starts as Guardado with the current time. The other
                // stage dates come from remision.flujo, and the cancellation fields come from the
                // header.
                parameters.Add(new MySqlParameter("@estatus", FlujoPedido.Guardado));
                parameters.Add(new MySqlParameter("@fechaGuardado", DateTime.Now));
                parameters.Add(new MySqlParameter("@fechaProceso", remision.flujo.fechaProceso));
                parameters.Add(new MySqlParameter("@fechaImpreso", remision.flujo.fechaImpreso));
                parameters.Add(new MySqlParameter("@fechaCargando", remision.flujo.fechaCargando));
                parameters.Add(new MySqlParameter("@fechaRuta", remision.flujo.fechaRuta));
                parameters.Add(new MySqlParameter("@fechaEntregado", remision.flujo.fechaEntregado));
                parameters.Add(new MySqlParameter("@fechaCancelado", remision.fechaCancelacion));
                parameters.Add(new MySqlParameter("@usuarioCancelado", remision.usuarioCancelacion));
                parameters.Add(new MySqlParameter("@motivoCancelacion", remision.motivoCancelacion));
                parameters.Add(new MySqlParameter("@fechaClienteLleva", remision.flujo.fechaClienteLleva));
                parameters.Add(new MySqlParameter("@fechaFrente", remision.flujo.fechaFrente));

                // The existence check runs with the same parameters list; the query uses only
                // @idRemision from it. The insert that follows runs only if no trip-1 row exists.
                DataTable dataTableValidarFlujo=ExecuteReaderParameters(selectValidarFlujo.ToString(), tipoConexion);                

                if (dataTableValidarFlujo.Rows.Count == 0)
                {
                    resultado = ExecuteNonQuery(insertFlujoRemision.ToString(),tipoConexion);
                }
            }
            return resultadoGuardar;
        }

        /// <summary>
        /// Creates the trip-1 flow row if it does not exist and returns it as read back from the
        /// database. It returns null when the row already existed or the insert changed nothing. A
        /// missing remision.flujo is created first so its date fields can be read.
        /// </summary>
        public FlujoRemision registrarFlujo(Remision remision, bool esEnvio, TipoConexion tipoConexion)
        {
            FlujoRemision flujoRemision=null;
            this.parameters = new List<MySqlParameter>();
            if (remision.flujo == null)
            {
                remision.flujo = new FlujoRemision();
            }
            this.parameters.Add(new MySqlParameter("@idRemision", remision.idRemision));
            // The starting status is chosen here. A cancelled remision starts as Cancelado.
            // Otherwise esEnvio true starts it as Impreso, and false as Guardado.
            if (remision.estatus == EstatusVentas.Cancelada)
            {
                this.parameters.Add(new MySqlParameter("@estatus", FlujoPedido.Cancelado));
                // The cancellation date and reason are copied into flujo so that the shared date
                // and reason parameters below carry them. usuarioCancelado still comes from the
                // header.
                remision.flujo.fechaCancelado = remision.fechaCancelacion;
                remision.flujo.motivoCancelacion = remision.motivoCancelacion;
            }
            else {
                if (esEnvio)
                {
                    this.parameters.Add(new MySqlParameter("@estatus", FlujoPedido.Impreso));
                }
                else
                {
                    this.parameters.Add(new MySqlParameter("@estatus", FlujoPedido.Guardado));
                }
            }            
            this.parameters.Add(new MySqlParameter("@fechaGuardado", DateTime.Now));
            this.parameters.Add(new MySqlParameter("@fechaProceso", remision.flujo.fechaProceso));
            this.parameters.Add(new MySqlParameter("@fechaImpreso", remision.flujo.fechaImpreso));
            this.parameters.Add(new MySqlParameter("@fechaCargando", remision.flujo.fechaCargando));
            this.parameters.Add(new MySqlParameter("@fechaRuta", remision.flujo.fechaRuta));
            this.parameters.Add(new MySqlParameter("@fechaEntregado", remision.flujo.fechaEntregado));
            this.parameters.Add(new MySqlParameter("@fechaCancelado", remision.flujo.fechaCancelado));
            this.parameters.Add(new MySqlParameter("@usuarioCancelado", remision.usuarioCancelacion));
            this.parameters.Add(new MySqlParameter("@motivoCancelacion", remision.flujo.motivoCancelacion));
            this.parameters.Add(new MySqlParameter("@fechaClienteLleva", remision.flujo.fechaClienteLleva));
            this.parameters.Add(new MySqlParameter("@fechaFrente", remision.flujo.fechaFrente));

            int resultado = 0;

            // Same check-then-insert as in guardar, so calling this for a remision whose trip-1
            // row exists writes nothing.
            DataTable dataTableValidarFlujo = ExecuteReaderParameters(selectValidarFlujo.ToString(),tipoConexion);

            if (dataTableValidarFlujo.Rows.Count == 0)
            {
                resultado = ExecuteNonQuery(insertFlujoRemision.ToString(), tipoConexion);
            }
            if (resultado > 0)
            {
                // Reading back trip 1 replaces the parameters list. That is fine here, because it
                // is the last query of this method.
                flujoRemision = obtenerFlujoRemision(remision.idRemision,1,tipoConexion);
            }

            return flujoRemision;
        }

        /// <summary>
        /// Runs on the Local connection only. Every call bumps numeroImpresion by one and sets
        /// impreso. The printer name is used only when the flow is also moved.
        /// </summary>
        public void actualizarNumeroImpresion(long idRemision, string impresora, EstatusVentas estatusRemision)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRemision", idRemision));
            ExecuteNonQuery(updateNumeroImpresion.ToString(), TipoConexion.Local);
            // Only a remision in POR_CONFIRMAR also has its flow moved to Impreso, with the
            // printing user and machine recorded. For other statuses the print is counted and the
            // flow is left alone.
            if (estatusRemision == EstatusVentas.POR_CONFIRMAR)
            {
                parameters.Clear();
                parameters.Add(new MySqlParameter("@idRemision", idRemision));
                parameters.Add(new MySqlParameter("@fechaImpreso", DateTime.Now));
                parameters.Add(new MySqlParameter("@impresora", impresora));
                parameters.Add(new MySqlParameter("@usuarioFlujo", UsuarioLoginCache.username));
                parameters.Add(new MySqlParameter("@maquinaImpresion", Environment.MachineName));
                ConsultaRemision consultasRemision = new ConsultaRemision();
                // The trip-number argument passed to updateFlujoPedido is 0, and no @numeroViaje
                // parameter is bound here. updateFlujoPedido further below passes the flow's own
                // numeroViaje instead.
                ExecuteNonQuery(consultasRemision.updateFlujoPedido(FlujoPedido.Impreso,0).ToString(), TipoConexion.Local);
            }
        }

        /// <summary>
        /// entityAdd, entityRemove and entityList throw NotSupportedException. Saving and listing
        /// go through guardar, buscar and the listing methods below.
        /// </summary>
        public long entityAdd(Remision remision, TipoConexion tipoConexion)
        {
            throw new NotSupportedException();
        }

        public int entityRemove(long id, TipoConexion tipoConexion)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns 0 without touching the database.
        /// </summary>
        public long entityUpdate(Remision remision, TipoConexion tipoConexion)
        {
            long resultado = 0;
            return resultado;
        }

        public IEnumerable<Remision> entityList()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Loads one remision with its product lines and the flow of remisionDTO.numeroViaje. It
        /// returns null when no header row matches. The header SQL comes from
        /// ConsultaRemision.buscarRemision, built from the same DTO.
        /// </summary>
        public Remision buscar(RemisionDTO remisionDTO, TipoConexion tipoConexion)
        {
            Remision remision = null;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idSucursal", UsuarioLoginCache.sucursalActual.idSucursal));
            parameters.Add(new MySqlParameter("@idRemision", remisionDTO.idRemision));
            // consecutivo and numeroCotizacion are bound only when they are greater than 0.
            // @idSucursal always comes from the logged-in user's branch.
            if (remisionDTO.consecutivo > 0)
            {
                parameters.Add(new MySqlParameter("@consecutivo", remisionDTO.consecutivo));
            }
            if (remisionDTO.numeroCotizacion > 0) {
                parameters.Add(new MySqlParameter("@numeroCotizacion", remisionDTO.numeroCotizacion));
            }
            DataTable dataTableRemision = ExecuteReaderParameters(new ConsultaRemision().buscarRemision(remisionDTO).ToString(),tipoConexion);
            if (dataTableRemision.Rows.Count > 0)
            {
                remision = new Remision();
                // Only the first returned row is used, even if the query matches several.
                DataRow dataRowReader = dataTableRemision.Rows[0];
                remision.idRemision = long.Parse(dataRowReader["idRemision"].ToString());
                remision.numeroCotizacion = int.Parse(dataRowReader["numeroCotizacion"].ToString());
                remision.consecutivo = int.Parse(dataRowReader["consecutivo"].ToString());
                remision.tipo = new CatalogoTipoRemision()
                {
                    idTipo= int.Parse(dataRowReader["tipo"].ToString())
                };
                remision.cliente = new Cliente()
                {
                    idCliente = long.Parse(dataRowReader["idCliente"].ToString())
                };
                remision.domicilio = new Domicilio()
                {
                    idDomicilio = long.Parse(dataRowReader["idDomicilio"].ToString())
                };
                // Every value is read through its text form. double.Parse and Convert.ToDateTime
                // therefore follow the current culture's number and date formats, and a NULL
                // column becomes empty text, which makes these parses throw.
                remision.fechaEntrega = Convert.ToDateTime(dataRowReader["fechaEntrega"].ToString());
                remision.sucursal = new Sucursal()
                {
                    idSucursal = long.Parse(dataRowReader["idSucursal"].ToString())
                };
                remision.recibe = dataRowReader["recibe"].ToString();
                remision.estatus = (EstatusVentas)int.Parse(dataRowReader["estatus"].ToString());
                remision.descuento = double.Parse(dataRowReader["descuento"].ToString());
                remision.monto = double.Parse(dataRowReader["monto"].ToString());
                remision.iva = double.Parse(dataRowReader["iva"].ToString());
                remision.parametro = double.Parse(dataRowReader["parametro"].ToString());
                remision.envio = double.Parse(dataRowReader["envio"].ToString());
                remision.envioDomingo = double.Parse(dataRowReader["envioDomingo"].ToString());
                remision.total = double.Parse(dataRowReader["total"].ToString());
                // bool.Parse accepts only the text True or False, in any letter case. A column
                // whose text came back as 1 or 0 would throw a FormatException here.
                remision.impreso = bool.Parse(dataRowReader["impreso"].ToString());
                remision.atiende = dataRowReader["atiende"].ToString();
                remision.entrega = Convert.ToDateTime(dataRowReader["entrega"].ToString());
                remision.fechaPago = Convert.ToDateTime(dataRowReader["fechaPago"].ToString());
                remision.usuarioPago = dataRowReader["usuarioPago"].ToString();
                remision.motivoCancelacion = dataRowReader["motivoCancelacion"].ToString();
                remision.llaveComprobante = dataRowReader["llaveComprobante"].ToString();
                remision.esFrente = bool.Parse(dataRowReader["esFrente"].ToString());
                remision.fleteDomingo = bool.Parse(dataRowReader["fleteDomingo"].ToString());
                remision.pagado = bool.Parse(dataRowReader["pagado"].ToString());
                remision.envioExpress = bool.Parse(dataRowReader["envioExpress"].ToString());
                remision.envioCredito = bool.Parse(dataRowReader["envioCredito"].ToString());
                remision.mejoravit = bool.Parse(dataRowReader["mejoravit"].ToString());
                remision.montosCeros = bool.Parse(dataRowReader["montosCeros"].ToString());
                remision.numeroImpresion = int.Parse(dataRowReader["numeroImpresion"].ToString());
                remision.usuarioCreacion = dataRowReader["usuarioCreacion"].ToString();
                remision.fechaCreacion = Convert.ToDateTime(dataRowReader["fechaCreacion"].ToString());
                remision.usuarioCancelacion = dataRowReader["usuarioCancelacion"].ToString();
                remision.fechaCancelacion = Convert.ToDateTime(dataRowReader["fechaCancelacion"].ToString());
                remision.comentarios = dataRowReader["comentarios"].ToString();
                remision.esTransferencia = bool.Parse(dataRowReader["esTransferencia"].ToString());
                // sucursalPago defaults to branch 0. It is replaced only when the column text is
                // not blank, and a NULL column gives empty text through DBNull.ToString.
                remision.sucursalPago = new Sucursal()
                {
                    idSucursal = 0
                };
                if (dataRowReader["sucursalPago"].ToString().Trim().Length > 0)
                {
                    remision.sucursalPago.idSucursal = long.Parse(dataRowReader["sucursalPago"].ToString());
                }

                parameters.Clear();
                parameters.Add(new MySqlParameter("@idRemision", remision.idRemision));
                // The line query binds only @idRemision. Clear drops the branch and counter
                // parameters used for the header query.
                DataTable dataTableProductos = ExecuteReaderParameters(new ConsultaRemision().buscarProductosRemision().ToString(),tipoConexion);
                if (dataTableProductos.Rows.Count > 0)
                {
                    // Page grouping for printing. With numeroFilasPorPagina of 5, rows 1 to 4 get
                    // page 1, row 5 resets the counter and gets page 2, and row 9 starts page 3.
                    // Each page therefore holds numeroFilasPorPagina minus one lines.
                    int agrupadorPagina = 1;
                    int numeroRenglon = 1;
                    List<ProductoRemision> productosRemision = new List<ProductoRemision>();
                    string descripcion = "";
                    string codigoIntenro = "";
                    foreach (DataRow dataRow in dataTableProductos.Rows)
                    {
                        // Lines with a consecutivoPromocion above 0 get five asterisks appended to
                        // their upper-cased description.
                        descripcion = dataRow["descripcion"].ToString().ToUpper()+ (int.Parse(dataRow["consecutivoPromocion"].ToString())>0?"*****":"");
                        codigoIntenro = dataRow["codigoInterno"].ToString();
                        if (Mensajes.numeroFilasPorPagina - numeroRenglon == 0)
                        {
                            numeroRenglon = 1;
                            agrupadorPagina++;
                        }
                        // A line with codigoInterno 999999999 and a negative total gets " - [A
                        // FAVOR]" appended to its description.
                        if (codigoIntenro.Equals("999999999") && double.Parse(dataRow["total"].ToString()) < 0)
                        {
                            descripcion+= " - [A FAVOR]";
                        }
                        // cantidadEnviar starts equal to cantidad. idSucursal is copied from the
                        // header, not read from the line row.
                        productosRemision.Add(new ProductoRemision()
                        {
                            idProductoRemision = int.Parse(dataRow["idProductoRemision"].ToString()),
                            idRemisionEnvio = long.Parse(dataRow["idRemision"].ToString()),
                            idProducto = long.Parse(dataRow["idProducto"].ToString()),
                            cantidad = double.Parse(dataRow["cantidad"].ToString()),
                            cantidadEnviar = double.Parse(dataRow["cantidad"].ToString()),
                            precio = double.Parse(dataRow["precio"].ToString()),
                            importe = double.Parse(dataRow["importe"].ToString()),
                            iva = double.Parse(dataRow["iva"].ToString()),
                            subtotal = double.Parse(dataRow["subtotal"].ToString()),
                            descuento = double.Parse(dataRow["descuento"].ToString()),
                            total = double.Parse(dataRow["total"].ToString()),
                            idSucursal = remision.sucursal.idSucursal,
                            descripcion = descripcion,
                            codigoInterno = codigoIntenro,
                            productoReferencia = long.Parse(dataRow["productoReferencia"].ToString()),
                            agrupadorPagina = agrupadorPagina,
                            cantidadVenta = double.Parse(dataRow["cantidadVenta"].ToString()),
                            atipica = bool.Parse(dataRow["atipica"].ToString()),
                            consecutivoPromocion= int.Parse(dataRow["consecutivoPromocion"].ToString()),
                            idIncidenciaCliente = long.Parse(dataRow["idIncidenciaCliente"].ToString()),
                            precioCompra = double.Parse(dataRow["precioCompra"].ToString())
                        });
                        // The counter advances after the line is added, so the page check above
                        // compares against the number of lines already placed on the current page.
                        numeroRenglon++;
                    }
                    remision.productosRemision = productosRemision;
                }
                else
                {
                    // A remision without lines gets an empty list, not null, so callers can
                    // iterate productosRemision without a null check.
                    remision.productosRemision = new List<ProductoRemision>();
                }
                // This is the last query, because obtenerFlujoRemision replaces the parameters
                // list. If that trip has no flow row, remision.flujo keeps the default from the
                // Remision constructor.
                FlujoRemision flujoRemision = obtenerFlujoRemision(remision.idRemision, remisionDTO.numeroViaje,tipoConexion);
                if (flujoRemision != null)
                {
                    remision.flujo = flujoRemision;
                }
            }
            return remision;
        }

        /// <summary>
        /// Returns the flow row of one trip, with its trip product lines attached, or null when no
        /// row matches. The trip lines come from productosEnvioTotales.
        /// </summary>
        public FlujoRemision obtenerFlujoRemision(long idRemision, int numeroViaje,TipoConexion tipoConexion)
        {
            FlujoRemision flujoRemision = null;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRemision", idRemision));
            parameters.Add(new MySqlParameter("@numeroViaje", numeroViaje));
            DataTable dataTableFlujoRemision = ExecuteReaderParameters(selectFlujoRemision.ToString(),tipoConexion);
            // The null test covers ExecuteReaderParameters returning no table, as well as a table
            // with no rows.
            if(dataTableFlujoRemision!=null && dataTableFlujoRemision.Rows.Count > 0) {
                flujoRemision = new FlujoRemision();
                DataRow dataRow = dataTableFlujoRemision.Rows[0];
                flujoRemision.idRemision = long.Parse(dataRow["idRemision"].ToString());
                // The stored integer is cast to FlujoPedido without a range check, so an unknown
                // number becomes an unnamed enum value.
                flujoRemision.estatus = (FlujoPedido)int.Parse(dataRow["estatus"].ToString());
                flujoRemision.fechaGuardado = Convert.ToDateTime(dataRow["fechaGuardado"].ToString());
                flujoRemision.fechaImpreso = Convert.ToDateTime(dataRow["fechaImpreso"].ToString());
                flujoRemision.usuarioImpresion = dataRow["usuarioImpresion"].ToString();
                flujoRemision.fechaProceso = Convert.ToDateTime(dataRow["fechaProceso"].ToString());
                flujoRemision.usuarioProceso = dataRow["usuarioProceso"].ToString();
                flujoRemision.fechaCargando = Convert.ToDateTime(dataRow["fechaCargando"].ToString());
                flujoRemision.usuarioCargando = dataRow["usuarioCargando"].ToString();
                flujoRemision.fechaRuta = Convert.ToDateTime(dataRow["fechaRuta"].ToString());
                flujoRemision.usuarioRuta = dataRow["usuarioRuta"].ToString();
                flujoRemision.observacionSalida = dataRow["observacionSalida"].ToString();
                // Driver, truck and checker hold only their ids. The value is -1 for a trip that
                // has not reached the route stage or was moved back before it.
                flujoRemision.chofer = new Empleado()
                {
                    idEmpleado = long.Parse(dataRow["chofer"].ToString())
                };
                flujoRemision.camion = new Camion()
                {
                    idCamion = long.Parse(dataRow["idCamion"].ToString())
                };
                flujoRemision.checador = new Empleado()
                {
                    idEmpleado = long.Parse(dataRow["checador"].ToString())
                };
                flujoRemision.fechaEntregado = Convert.ToDateTime(dataRow["fechaEntregado"].ToString());
                flujoRemision.usuarioEntregado = dataRow["usuarioEntregado"].ToString();
                flujoRemision.observacionEntrega = dataRow["observacionEntrega"].ToString();
                flujoRemision.fechaCancelado = Convert.ToDateTime(dataRow["fechaCancelado"].ToString());
                flujoRemision.usuarioCancelado = dataRow["usuarioCancelado"].ToString();
                flujoRemision.motivoCancelacion = dataRow["motivoCancelacion"].ToString();
                flujoRemision.usuarioClienteLleva = dataRow["usuarioClienteLleva"].ToString();
                flujoRemision.fechaClienteLleva = Convert.ToDateTime(dataRow["fechaClienteLleva"].ToString());
                flujoRemision.usuarioFrente = dataRow["usuarioFrente"].ToString();
                flujoRemision.fechaFrente = Convert.ToDateTime(dataRow["fechaFrente"].ToString());
                flujoRemision.idSucursalFrente= long.Parse(dataRow["idSucursalFrente"].ToString());
                flujoRemision.numeroViaje = int.Parse(dataRow["numeroViaje"].ToString());
                flujoRemision.fechaNoEntregado = Convert.ToDateTime(dataRow["fechaNoEntregado"].ToString());
                flujoRemision.usuarioNoEntregado = dataRow["usuarioNoEntregado"].ToString();
                flujoRemision.observacionNoEntregado = dataRow["observacionNoEntregado"].ToString();
                // viajeCompleto is 1 only after guardarProductosEnvioRemision has recorded that
                // trip's products. Any other stored value reads as INCOMPLETA.
                flujoRemision.viajeCompleto = dataRow["viajeCompleto"].ToString().Equals("1") ? "COMPLETA" : "INCOMPLETA";
                // This call replaces the shared parameters list, which is why it runs only after
                // the flow row has been read.
                List<ProductoEnvio> productoEnvioTotales = productosEnvioTotales(idRemision, numeroViaje, tipoConexion);
                // productosViaje is set only when the trip has product lines. Otherwise the
                // property keeps the default from the FlujoRemision constructor.
                if (productoEnvioTotales!=null && productoEnvioTotales.Count()>0)
                {
                    flujoRemision.productosViaje = productoEnvioTotales;
                }
            }
            return flujoRemision;
        }

        /// <summary>
        /// Lists the product lines sent on one trip, with their description and internal code. Trip
        /// 0 lists every trip. It returns null, not an empty list, when nothing matches.
        /// </summary>
        public List<Common.Entities.ProductoEnvio> productosEnvioTotales(long idRemision, int numeroViaje, TipoConexion tipoConexion)
        {
            List<ProductoEnvio> productosViaje = null;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRemision", idRemision));
            parameters.Add(new MySqlParameter("@numeroViaje", numeroViaje));
            string query = selectProductosViajeRemision.ToString();
            // Trip 0 removes the trip filter by exact text replacement. Example: idRemision 5 with
            // trip 0 returns the lines of trips 1, 2 and 3. @numeroViaje stays bound but unused.
            if (numeroViaje == 0)
            {
                query=query.Replace("and numeroViaje=@numeroViaje", "");
            }
            DataTable dataTableProductosEnvio = ExecuteReaderParameters(query, tipoConexion);
            if (dataTableProductosEnvio != null && dataTableProductosEnvio.Rows.Count > 0)
            {
                productosViaje = new List<ProductoEnvio>();
                foreach (DataRow dataRow in dataTableProductosEnvio.Rows)
                {
                    productosViaje.Add(new ProductoEnvio
                    {
                        idProductoEnvio = int.Parse(dataRow["idProductoViaje"].ToString()),
                        idRemisionEnvio = long.Parse(dataRow["idRemisionTraspaso"].ToString()),
                        idProducto = long.Parse(dataRow["idProducto"].ToString()),
                        cantidad = double.Parse(dataRow["cantidad"].ToString()),
                        cantidadEnviar = double.Parse(dataRow["cantidadEnviar"].ToString()),
                        precio = double.Parse(dataRow["precio"].ToString()),
                        importe = double.Parse(dataRow["importe"].ToString()),
                        iva = double.Parse(dataRow["iva"].ToString()),
                        subtotal = double.Parse(dataRow["subtotal"].ToString()),
                        descuento = double.Parse(dataRow["descuento"].ToString()),
                        total = double.Parse(dataRow["total"].ToString()),
                        precioCompra = double.Parse(dataRow["precioCompra"].ToString()),
                        numeroViaje = int.Parse(dataRow["numeroViaje"].ToString()),
                        descripcion = dataRow["descripcion"].ToString(),
                        codigoInterno = dataRow["codigoInterno"].ToString(),
                        idProductoRemision=int.Parse(dataRow["idProductoRemision"].ToString())
                    });
                }
            }
            return productosViaje;
        }

        /// <summary>
        /// Gives a saved record a new consecutivo and sets it to POR_CONFIRMAR through
        /// ConsultaRemision.generarRemision, on the Local connection. It returns that consecutivo
        /// whether or not the update changed a row. The return is 0 only when the sequence query
        /// gives no row or a non-positive value.
        /// </summary>
        public int generarRemision(long idRemision, String comentarios)
        {
            int consecutivo = 0;
            Remision remision = new Remision() {
                idRemision=idRemision,
                estatus=EstatusVentas.POR_CONFIRMAR
            };

            parameters = new List<MySqlParameter>();
            // The sequence runs for the logged-in branch. CODIGO_MODELO is read from a newly
            // constructed Remision.
            parameters.Add(new MySqlParameter("@idSucursal", Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal));
            parameters.Add(new MySqlParameter("@CODIGO_MODELO", remision.CODIGO_MODELO));
            DataTable dataTableSecuencias = new DataTable();
            // This is the same query guardar uses for remisiones. The idRemision it computes is
            // ignored here, and the existing idRemision is kept.
            dataTableSecuencias =ExecuteReaderParameters(selectSecuenciaIdentificador.ToString(), TipoConexion.Local);
            if (dataTableSecuencias.Rows.Count > 0)
            {
                DataRow dataRowSecuencias = dataTableSecuencias.Rows[0];
                consecutivo = int.Parse(dataRowSecuencias["consecutivo"].ToString());
                // A non-positive sequence value skips the update and is returned as is.
                if (consecutivo > 0) {
                    parameters.Clear();
                    parameters.Add(new MySqlParameter("@consecutivo", consecutivo));
                    parameters.Add(new MySqlParameter("@estatus", remision.estatus));
                    parameters.Add(new MySqlParameter("@idRemision", remision.idRemision));
                    parameters.Add(new MySqlParameter("@comentarios", comentarios));
                    parameters.Add(new MySqlParameter("@fechaCreacion", DateTime.Now));
                    parameters.Add(new MySqlParameter("@usuarioCreacion", UsuarioLoginCache.username));

                    ConsultaRemision consultasRemision = new ConsultaRemision();
                    int resultado = ExecuteNonQuery(consultasRemision.generarRemision().ToString(), TipoConexion.Local);
                    if (resultado > 0)
                    {
                        return consecutivo;
                    }
                }
            }
            return consecutivo;
        }

        /// <summary>
        /// Writes the cancellation reason, user, date and status from the remision to its header on
        /// the Local connection. It always returns the remision's id, whether or not a row was
        /// updated. The flow row is not touched here.
        /// </summary>
        public long cancelar(Remision remision)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@motivoCancelacion", remision.motivoCancelacion));
            parameters.Add(new MySqlParameter("@usuarioCancelacion", remision.usuarioCancelacion));
            parameters.Add(new MySqlParameter("@fechaCancelacion", remision.fechaCancelacion));
            parameters.Add(new MySqlParameter("@estatus", remision.estatus));
            parameters.Add(new MySqlParameter("@idRemision", remision.idRemision));
            ExecuteNonQuery(updateCancelarRemision.ToString(), TipoConexion.Local);
            return remision.idRemision;
        }

        /// <summary>
        /// Records a payment or a pending state on the header. It returns true only when a row
        /// changed. fechaPago is always the current time, and the paying user and branch come from
        /// the arguments.
        /// </summary>
        public bool pagar(long idRemision, String usuarioPago, long sucursalPago, EstatusVentas estatus,TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@estatus", estatus));
            // pagado is 0 only for the Pendiente status. Every other status passed in marks the
            // remision as paid.
            parameters.Add(new MySqlParameter("@pagado", estatus==EstatusVentas.Pendiente?0:1));
            parameters.Add(new MySqlParameter("@fechaPago", DateTime.Now));
            parameters.Add(new MySqlParameter("@idRemision", idRemision));
            parameters.Add(new MySqlParameter("@usuarioPago", usuarioPago));
            parameters.Add(new MySqlParameter("@sucursalPago", sucursalPago));

            int resultado= ExecuteNonQuery(updatePagarRemision.ToString(), tipoConexion);
            if (resultado > 0)
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Lists remisiones and quotations between two dates with a given status, as summary rows.
        /// It returns an empty list when none match. The SQL comes from
        /// ConsultaRemision.listaPresupuestosRemisiones, built from the same DTO.
        /// </summary>
        public IEnumerable<ListadoPresupuestoRemision> listaPresupuestosRemisiones(RemisionDTO remisionDTO, TipoConexion tipoConexion)
        {
            List<ListadoPresupuestoRemision> listaPresupuestosRemisiones = new List<ListadoPresupuestoRemision>();

            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@fechaInicio", remisionDTO.fechaInicio));
            parameters.Add(new MySqlParameter("@fechaFin", remisionDTO.fechaFin));
            // The status is bound as its integer value. The listing maps the stored integer back
            // to EstatusVentas for each row.
            parameters.Add(new MySqlParameter("@estatus", (int)remisionDTO.estatus));

            DataTable dataTablePagos = new DataTable();
            dataTablePagos = ExecuteReaderParameters(new ConsultaRemision().listaPresupuestosRemisiones(remisionDTO).ToString(), tipoConexion);
            if (dataTablePagos.Rows.Count > 0)
            {
                foreach (DataRow dataRow in dataTablePagos.Rows)
                {
                    listaPresupuestosRemisiones.Add(new ListadoPresupuestoRemision()
                    {
                        idRemision = long.Parse(dataRow["idRemision"].ToString()),
                        numeroCotizacion = int.Parse(dataRow["numeroCotizacion"].ToString()),
                        consecutivo = int.Parse(dataRow["consecutivo"].ToString()),
                        cliente = dataRow["cliente"].ToString(),
                        monto = double.Parse(dataRow["monto"].ToString()),
                        atiende = dataRow["atiende"].ToString(),
                        fecha = Convert.ToDateTime(dataRow["fecha"].ToString()),
                        estatus = (EstatusVentas)int.Parse(dataRow["estatus"].ToString())
                    });
                }
            }

            return listaPresupuestosRemisiones;
        }

        /// <summary>
        /// Moves one trip's flow to flujoRemision.estatus. It stamps the stage date with the
        /// current time and binds the data that stage needs, both on the object and as parameters.
        /// It returns the same object, so the caller sees the new dates. The SQL comes from
        /// ConsultaRemision.updateFlujoPedido for that status and trip.
        /// </summary>
        public FlujoRemision updateFlujoPedido(FlujoRemision flujoRemision, TipoConexion tipoConexion)
        {            
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRemision", flujoRemision.idRemision));
            parameters.Add(new MySqlParameter("@numeroViaje", flujoRemision.numeroViaje));
            switch (flujoRemision.estatus)
            {
                // Guardado binds no stage data; only the id, trip, user and machine are bound.
                case FlujoPedido.Guardado:
                    break;
                case FlujoPedido.Impreso:
                    flujoRemision.fechaImpreso = DateTime.Now;
                    parameters.Add(new MySqlParameter("@fechaImpreso", flujoRemision.fechaImpreso));
                    parameters.Add(new MySqlParameter("@impresora", flujoRemision.impresora));
                    break;
                case FlujoPedido.EnProceso:
                    flujoRemision.fechaProceso = DateTime.Now;
                    parameters.Add(new MySqlParameter("@fechaProceso", flujoRemision.fechaProceso));
                    break;
                case FlujoPedido.EnCargando:
                    flujoRemision.fechaCargando = DateTime.Now;
                    parameters.Add(new MySqlParameter("@fechaCargando", flujoRemision.fechaCargando));
                    break;
                case FlujoPedido.EnRuta:
                    // The object's fechaRuta and the bound @fechaRuta come from two separate reads
                    // of the clock. chofer, checador, camion and observacionSalida must all be
                    // non-null. The trip cost is taken from camion.costoViaje.
                    flujoRemision.fechaRuta = DateTime.Now;
                    parameters.Add(new MySqlParameter("@fechaRuta", DateTime.Now));
                    parameters.Add(new MySqlParameter("@chofer", flujoRemision.chofer.idEmpleado));
                    parameters.Add(new MySqlParameter("@checador", flujoRemision.checador.idEmpleado));
                    parameters.Add(new MySqlParameter("@idCamion", flujoRemision.camion.idCamion));
                    parameters.Add(new MySqlParameter("@observacionSalida", flujoRemision.observacionSalida.ToUpper()));
                    parameters.Add(new MySqlParameter("@costoViaje", flujoRemision.camion.costoViaje));
                    break;
                case FlujoPedido.Entregado:
                    flujoRemision.fechaEntregado = DateTime.Now;
                    parameters.Add(new MySqlParameter("@fechaEntregado", flujoRemision.fechaEntregado));
                    // observacionEntrega must be non-null, because it is upper-cased before
                    // binding.
                    parameters.Add(new MySqlParameter("@observacionEntrega", flujoRemision.observacionEntrega.ToUpper()));
                    break;
                case FlujoPedido.Cancelado:
                    flujoRemision.fechaCancelado = DateTime.Now;
                    parameters.Add(new MySqlParameter("@fechaCancelado", flujoRemision.fechaCancelado));
                    parameters.Add(new MySqlParameter("@motivoCancelacion", flujoRemision.motivoCancelacion));
                    parameters.Add(new MySqlParameter("@usuarioCancelado", flujoRemision.usuarioCancelado));
                    break;
                case FlujoPedido.ClienteLleva:
                    flujoRemision.fechaClienteLleva = DateTime.Now;
                    parameters.Add(new MySqlParameter("@fechaClienteLleva", flujoRemision.fechaClienteLleva));
                    break;
                case FlujoPedido.Frente:
                    flujoRemision.fechaFrente = DateTime.Now;
                    parameters.Add(new MySqlParameter("@fechaFrente", flujoRemision.fechaFrente));
                    parameters.Add(new MySqlParameter("@idSucursalFrente", flujoRemision.idSucursalFrente));
                    break;
                // Unlike the other stages, NoEntregado binds the date, user and observation the
                // caller already set on the object. It does not stamp the current time.
                case FlujoPedido.NoEntregado:
                    parameters.Add(new MySqlParameter("@fechaNoEntregado", flujoRemision.fechaNoEntregado));
                    parameters.Add(new MySqlParameter("@usuarioNoEntregado", flujoRemision.usuarioNoEntregado));
                    parameters.Add(new MySqlParameter("@observacionNoEntregado", flujoRemision.observacionNoEntregado));
                    break;
            }           
            // Every status, Guardado included, records the logged-in user and this machine's name.
            parameters.Add(new MySqlParameter("@usuarioFlujo", UsuarioLoginCache.username));
            parameters.Add(new MySqlParameter("@maquinaImpresion", Environment.MachineName));
            ConsultaRemision consultaRemision = new ConsultaRemision();
            ExecuteNonQuery(consultaRemision.updateFlujoPedido(flujoRemision.estatus, flujoRemision.numeroViaje).ToString(), tipoConexion);
            return flujoRemision;
        }

        /// <summary>
        /// Returns the invoice concepts of a remision, already in ComprobanteConcepto40 form, as
        /// computed by ConsultaRemision.obtenerConceptosRemision. It returns an empty list when
        /// there are none.
        /// </summary>
        public IEnumerable<ComprobanteConcepto40> conceptosFacturarRemision(long idRemision, TipoConexion tipoConexion)
        {
            List<ComprobanteConcepto40> comprobantesConcepto = new List<ComprobanteConcepto40>();

            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRemision", idRemision));

            DataTable dataTableConceptos = new DataTable();
            dataTableConceptos = ExecuteReaderParameters(new ConsultaRemision().obtenerConceptosRemision().ToString(), tipoConexion);
            if (dataTableConceptos.Rows.Count > 0)
            {
                foreach (DataRow dataRow in dataTableConceptos.Rows)
                {
                    // Amounts are parsed with decimal.Parse from their text form, so they follow
                    // the current culture's number format. The tax and unit fields stay as text.
                    comprobantesConcepto.Add(new ComprobanteConcepto40()
                    {
                        idRemision = long.Parse(dataRow["idRemision"].ToString()),
                        idProducto = long.Parse(dataRow["idProducto"].ToString()),
                        ClaveProdServ = dataRow["ClaveProdServ"].ToString(),
                        NoIdentificacion = dataRow["NoIdentificacion"].ToString(),
                        Cantidad = decimal.Parse(dataRow["Cantidad"].ToString()),
                        Descripcion = dataRow["Descripcion"].ToString(),
                        ClaveUnidad = dataRow["ClaveUnidad"].ToString(),
                        ValorUnitario = decimal.Parse(dataRow["ValorUnitario"].ToString()),
                        Importe = decimal.Parse(dataRow["Importe"].ToString()),
                        Descuento = decimal.Parse(dataRow["Descuento"].ToString()),
                        montoImpuesto = decimal.Parse(dataRow["montoImpuesto"].ToString()),
                        Unidad = dataRow["Unidad"].ToString(),
                        ObjetoImp = dataRow["ObjetoImp"].ToString(),
                        Impuesto = dataRow["Impuesto"].ToString(),
                        TipoFactor = dataRow["TipoFactor"].ToString(),
                        TasaOCuota = dataRow["TasaOCuota"].ToString()
                    });
                }
            }
            return comprobantesConcepto;
        }

        /// <summary>
        /// Creates the flow rows that are missing up to flujoRemision.numeroViaje, running
        /// ConsultaRemision.replicarFlujo once for each new trip number. It returns the object it
        /// was given, unchanged.
        /// </summary>
        public FlujoRemision replicarFlujo(FlujoRemision flujoRemision, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRemision", flujoRemision.idRemision));
            // numeroViajesActual replaces the parameters list with one holding only @idRemision.
            // The replication statements in the loop run with that list.
            int numeroViaje = numeroViajesActual(flujoRemision.idRemision, tipoConexion);
            // Example: the highest stored trip is 1 and 3 is requested, so the statement runs for
            // trips 2 and 3. If the requested trip is not above the highest stored one, nothing
            // runs.
            for (int x = numeroViaje+1; x<=flujoRemision.numeroViaje; x++)
            {
                ConsultaRemision consultaRemision = new ConsultaRemision();
                ExecuteNonQuery(consultaRemision.replicarFlujo(x).ToString(), tipoConexion);
            }
            return flujoRemision;
        }

        /// <summary>
        /// Returns the highest trip number stored in the flow table for a remision.
        /// </summary>
        public int numeroViajesActual(long idRemision, TipoConexion tipoConexion)
        {
            int numeroViaje = 1;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRemision", idRemision));
            StringBuilder querynumeroViajeActual = new StringBuilder();
            querynumeroViajeActual.Append(string.Format("select max(numeroViaje) as numeroViaje from {0} where idRemision=@idRemision", Tablas.FLUJO_REMISION));
            DataTable dataTablenumeroViaje = ExecuteReaderParameters(querynumeroViajeActual.ToString(), tipoConexion);
            if (dataTablenumeroViaje.Rows.Count > 0)
            {
                DataRow dataRocnumeroViaje = dataTablenumeroViaje.Rows[0];
                // MAX always returns one row. With no flow rows its value is NULL, which gives
                // empty text, and int.Parse then throws a FormatException. Callers need at least
                // one flow row, and the default of 1 is never returned.
                numeroViaje = int.Parse(dataRocnumeroViaje["numeroViaje"].ToString());
            }
            return numeroViaje;
        }

        /// <summary>
        /// Sets one trip's flow back to an earlier status. It clears the data of every later stage,
        /// with zero dates, NULL users and -1 ids, and returns the number of rows changed. Statuses
        /// without a branch below change only estatus.
        /// </summary>
        public int regresarFlujoRemisiones(long idRemision, FlujoPedido estatus, int numeroViaje, TipoConexion tipoConexion)
        {            
            string consulta = "";
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRemision", idRemision));
            parameters.Add(new MySqlParameter("@estatus", (int)estatus));
            parameters.Add(new MySqlParameter("@numeroViaje", numeroViaje));
            if (estatus == FlujoPedido.Entregado)
            {
                // Entregado records a delivery by the user SISTEMA with observation OK, dated one
                // day before now. It also clears the route and not-delivered data.
                consulta = ",usuarioEntregado='SISTEMA',observacionEntrega='OK',fechaEntregado=ADDDATE(now(), INTERVAL -1 DAY),fechaRuta='0001-01-01 00:00:00',usuarioRuta=null,chofer=-1,checador=-1,observacionSalida=null,idCamion=-1,costoViaje=0,fechaNoEntregado='0001-01-01 00:00:00',usuarioNoEntregado=null,observacionNoEntregado=null ";
            }
            else if (estatus == FlujoPedido.NoEntregado)
            {
                // NoEntregado stamps the current time with user SISTEMA and a fixed observation,
                // and clears the route data. The delivered fields are left as they are.
                consulta = ",fechaNoEntregado=now(),usuarioNoEntregado='SISTEMA',observacionNoEntregado='POR LIMPIEZA DE TABLERO',fechaRuta='0001-01-01 00:00:00',usuarioRuta=null,chofer=-1,checador=-1,observacionSalida=null,idCamion=-1,costoViaje=0 ";
            }
            else if (estatus == FlujoPedido.Impreso)
            {
                // Impreso clears everything from the process stage on: process, loading, route,
                // delivery and not-delivered data.
                consulta = ",fechaProceso='0001-01-01 00:00:00',usuarioProceso=null,fechaCargando='0001-01-01 00:00:00',usuarioCargando=null,fechaRuta='0001-01-01 00:00:00',usuarioRuta=null,chofer=-1,checador=-1,observacionSalida=null,idCamion=-1,costoViaje=0,fechaEntregado='0001-01-01 00:00:00',usuarioEntregado=null,observacionEntrega=null,fechaNoEntregado='0001-01-01 00:00:00',usuarioNoEntregado=null,observacionNoEntregado=null ";
            }
            else if (estatus == FlujoPedido.EnProceso)
            {
                // EnProceso keeps its own process date and clears loading, route, delivery and
                // not-delivered data.
                consulta = ",fechaCargando='0001-01-01 00:00:00',usuarioCargando=null,fechaRuta='0001-01-01 00:00:00',usuarioRuta=null,chofer=-1,checador=-1,observacionSalida=null,idCamion=-1,costoViaje=0,fechaEntregado='0001-01-01 00:00:00',usuarioEntregado=null,observacionEntrega=null,fechaNoEntregado='0001-01-01 00:00:00',usuarioNoEntregado=null,observacionNoEntregado=null ";
            }
            else if (estatus == FlujoPedido.EnCargando)
            {
                // EnCargando keeps process and loading data and clears route, delivery and
                // not-delivered data.
                consulta = ",fechaRuta='0001-01-01 00:00:00',usuarioRuta=null,chofer=-1,checador=-1,observacionSalida=null,idCamion=-1,costoViaje=0,fechaEntregado='0001-01-01 00:00:00',usuarioEntregado=null,observacionEntrega=null,fechaNoEntregado='0001-01-01 00:00:00',usuarioNoEntregado=null,observacionNoEntregado=null ";
            }

            // The placeholder left in regresarFlujoRemision receives the SET assignments chosen
            // above. Example: EnCargando turns "set estatus=@estatus {0} where" into "set
            // estatus=@estatus ,fechaRuta=… where".
            int resultado = ExecuteNonQuery(string.Format(regresarFlujoRemision.ToString(), consulta), tipoConexion);

            return resultado;
        }

        /// <summary>
        /// Changes dates, comments, amounts and type of a saved remision through
        /// ConsultaRemision.cambiarDatos. It then syncs the product lines, and when
        /// cambiarEnvioExpress is true it replaces the shipping line. It returns the row count of
        /// the last statement run, or 0 when the first update changes nothing.
        /// </summary>
        public int cambiarDatos(Remision remision, bool cambiarEnvioExpress, bool envioDomingo, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRemision", remision.idRemision));
            parameters.Add(new MySqlParameter("@consecutivo", remision.consecutivo));
            // The dates are bound as yyyy-MM-dd text, so any time of day on fechaEntrega or
            // entrega is dropped.
            parameters.Add(new MySqlParameter("@fechaEntrega", remision.fechaEntrega.ToString("yyyy-MM-dd")));
            parameters.Add(new MySqlParameter("@entrega", remision.entrega.ToString("yyyy-MM-dd")));
            parameters.Add(new MySqlParameter("@comentarios", remision.comentarios));
            parameters.Add(new MySqlParameter("@esTransferencia", remision.esTransferencia ? 1 : 0));
            parameters.Add(new MySqlParameter("@envioExpress", remision.envioExpress ? 1 : 0));
            parameters.Add(new MySqlParameter("@iva", remision.iva));
            parameters.Add(new MySqlParameter("@monto", remision.monto));
            parameters.Add(new MySqlParameter("@total", remision.total));
            parameters.Add(new MySqlParameter("@envio", remision.envio));
            parameters.Add(new MySqlParameter("@envioDomingo", remision.envioDomingo));
            parameters.Add(new MySqlParameter("@tipo", remision.tipo.idTipo));

            ConsultaRemision consultasRemision = new ConsultaRemision();
            // The SQL depends on whether the shipping type changes and on whether any product
            // lines came with the remision.
            int resultado = ExecuteNonQuery(consultasRemision.cambiarDatos(cambiarEnvioExpress,remision.productosRemision.Count()>0).ToString(), tipoConexion);
            if (resultado > 0)
            {
                if (remision.productosRemision.Count() > 0)
                {
                    insertProductoRemision = new StringBuilder("");
                    List<String> productosAgregar = new List<string>();
                    List<String> productosEliminar = new List<string>();
                    foreach (ProductoRemision productoRemision in remision.productosRemision)
                    {
                        // A line that already has an id is deleted when its cantidad is 0 and
                        // updated otherwise. A line without an id is new and is inserted. The
                        // update statements are collected in productosEliminar together with the
                        // deletes.
                        if (productoRemision.idProductoRemision > 0)
                        {
                            if (productoRemision.cantidad == 0)
                            {
                                productosEliminar.Add(String.Format("delete from {0} where idRemision={1} and idProductoRemision={2}", Tablas.PRODUCTO_REMISION, remision.idRemision, productoRemision.idProductoRemision));
                            }
                            else
                            {
                                // The update sets price, amounts and quantity. Placeholder 7 is
                                // cantidad, listed last among the arguments.
                                productosEliminar.Add(String.Format(CultureInfo.InvariantCulture, "update {0} set precio={1},importe={2},subtotal={3},total={4},cantidad={7} where idRemision={5} and idProductoRemision={6}", Tablas.PRODUCTO_REMISION, productoRemision.precio, productoRemision.importe, productoRemision.subtotal, productoRemision.total, remision.idRemision, productoRemision.idProductoRemision, productoRemision.cantidad));
                            }

                        }
                        else
                        {
                            // New lines here are inserted without precioCompra, unlike the lines
                            // written by guardar.
                            productosAgregar.Add(String.Format(CultureInfo.InvariantCulture, "({0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11})",
                            remision.idRemision, productoRemision.idProducto, productoRemision.cantidad, productoRemision.precio, productoRemision.importe, productoRemision.iva,
                            productoRemision.subtotal, productoRemision.descuento, productoRemision.total, productoRemision.atipica, productoRemision.consecutivoPromocion,
                            productoRemision.idIncidenciaCliente));
                        }
                    }
                    // The batch runs the insert first, then the deletes and updates joined by ";
                    // ". Everything goes in one ExecuteNonQuery call, and nothing runs when the
                    // batch is empty.
                    if (productosAgregar.Count() > 0)
                    {
                        insertProductoRemision.Append(string.Format("insert into {0} (idRemision,idProducto,cantidad,precio,importe,iva,subtotal,descuento,total,atipica, consecutivoPromocion,idIncidenciaCliente) values ",Tablas.PRODUCTO_REMISION));                        
                        insertProductoRemision.Append(String.Join(",", productosAgregar));
                        insertProductoRemision.Append(";");
                    }
                    if (productosEliminar.Count() > 0)
                    {
                        insertProductoRemision.Append(String.Join("; ", productosEliminar));
                    }
                    if (insertProductoRemision.ToString().Trim().Length > 0)
                    {
                        ExecuteNonQuery(insertProductoRemision.ToString(), tipoConexion);
                    }
                    
                }
                // The shipping line is replaced in two steps. Every line using one of the three
                // shipping products is deleted, then one new line is inserted, with quantity 1 and
                // price, amount, subtotal and total all set to the shipping charge.
                if (cambiarEnvioExpress)
                {
                    DataTable dataTableEnvios = ExecuteReaderParameters(string.Format("select idProducto, codigoInterno from {0} where codigoInterno in ('999999','9999999','99999999')", Tablas.PRODUCTO),tipoConexion);
                    // If none of the three shipping products exist, the method returns the count
                    // from the first update and leaves the lines as synced above.
                    if (dataTableEnvios.Rows.Count == 0)
                    {
                        return resultado;
                    }
                    // The map goes from codigoInterno to idProduct text. Dictionary.Add throws if
                    // two products share one of these codes.
                    Dictionary<string, string> productosEnvio = new Dictionary<string, string>();
                    StringBuilder queryEliminar = new StringBuilder("");
                    foreach (DataRow dataRowProducto in dataTableEnvios.Rows)
                    {
                        productosEnvio.Add(dataRowProducto["codigoInterno"].ToString(), dataRowProducto["idProducto"].ToString());
                        queryEliminar.Append(string.Format("delete from {0} where idRemision=@idRemision and idProducto={1}; ",Tablas.PRODUCTO_REMISION, dataRowProducto["idProducto"].ToString()));
                    }
                    if (queryEliminar.ToString().Trim().Length > 0)
                    {
                        resultado = ExecuteNonQuery(queryEliminar.ToString(), tipoConexion);
                    }
                    queryEliminar = new StringBuilder("");
                    // Example: envioExpress true, the envioDomingo argument false, and envio 150.
                    // One line is inserted for the product with code 99999999, with quantity 1 and
                    // 150 in every amount column. If the chosen code is missing from the map, the
                    // indexer throws KeyNotFoundException.
                    if (remision.envioExpress)
                    {
                        queryEliminar.Append(string.Format("insert into {0} (idRemision,idProducto,cantidad,precio,importe,iva,subtotal,descuento,total,atipica, consecutivoPromocion,idIncidenciaCliente)",Tablas.PRODUCTO_REMISION));
                        queryEliminar.Append(" values ");
                        queryEliminar.Append(string.Format(CultureInfo.InvariantCulture, "(@idRemision,{0},1,{1},{1},0,{1},0,{1},0, 0,0) ", productosEnvio["99999999"], envioDomingo ? remision.envioDomingo : remision.envio));
                    }
                    else
                    {
                        // Without express shipping, the argument envioDomingo chooses the product
                        // with code 9999999 and the header's envioDomingo amount. Otherwise the
                        // product with code 999999 and the envio amount are used.
                        if (envioDomingo)
                        {
                            queryEliminar.Append(string.Format("insert into {0} (idRemision,idProducto,cantidad,precio,importe,iva,subtotal,descuento,total,atipica, consecutivoPromocion,idIncidenciaCliente)",Tablas.PRODUCTO_REMISION));
                            queryEliminar.Append(" values ");
                            queryEliminar.Append(string.Format(CultureInfo.InvariantCulture, "(@idRemision,{0},1,{1},{1},0,{1},0,{1},0, 0,0) ", productosEnvio["9999999"], remision.envioDomingo));
                        }
                        else
                        {
                            queryEliminar.Append(string.Format("insert into {0} (idRemision,idProducto,cantidad,precio,importe,iva,subtotal,descuento,total,atipica, consecutivoPromocion,idIncidenciaCliente)", Tablas.PRODUCTO_REMISION));
                            queryEliminar.Append(" values ");
                            queryEliminar.Append(string.Format(CultureInfo.InvariantCulture, "(@idRemision,{0},1,{1},{1},0,{1},0,{1},0, 0,0) ", productosEnvio["999999"], remision.envio));
                        }
                    }
                    // The shipping insert's count replaces the earlier result as the return value.
                    resultado = ExecuteNonQuery(queryEliminar.ToString(), tipoConexion);
                    
                }
            }

            return resultado;
        }

        /// <summary>
        /// Adds one comment row through ConsultaRemision.guardarComentarios and returns the number
        /// of rows written. elemento is bound as the enum value.
        /// </summary>
        public int guardarComentarios(ComentarioRemision comentario, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRemision", comentario.idRemision));
            parameters.Add(new MySqlParameter("@comentarios", comentario.comentarios));
            parameters.Add(new MySqlParameter("@usuarioCreacion", comentario.usuarioCreacion));
            parameters.Add(new MySqlParameter("@fechaCreacion", comentario.fechaCreacion));
            parameters.Add(new MySqlParameter("@elemento", comentario.elemento));

            int resultado = ExecuteNonQuery(new ConsultaRemision().guardarComentarios().ToString(), tipoConexion);
            return resultado;
        }

        /// <summary>
        /// Lists the comments of one remision for the given elemento. It numbers them downward in
        /// the order the query returns them and returns an empty list when there are none.
        /// </summary>
        public IEnumerable<ComentarioRemision> listaComentarios(long idRemision, Elemento elemento, TipoConexion tipoConexion)
        {
            List<ComentarioRemision> listaComentarios = new List<ComentarioRemision>();
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRemision", idRemision));
            parameters.Add(new MySqlParameter("@elemento", elemento));


            DataTable datatableComentarios = new DataTable();
            datatableComentarios = ExecuteReaderParameters(new ConsultaRemision().listaComentarios().ToString(), tipoConexion);
            if (datatableComentarios.Rows.Count > 0)
            {
                // Example: three rows get consecutivo 3, 2 and 1, so the first row returned
                // carries the highest number.
                int fila = datatableComentarios.Rows.Count+1;
                foreach(DataRow dataRow in datatableComentarios.Rows)
                {
                    fila--;
                    listaComentarios.Add(new ComentarioRemision()
                    {
                        consecutivo=fila,
                        idComentarioRemision = int.Parse(dataRow["idComentarioRemision"].ToString()),
                        idRemision = long.Parse(dataRow["idRemision"].ToString()),
                        comentarios = dataRow["comentarios"].ToString(),
                        usuarioCreacion = dataRow["usuarioCreacion"].ToString(),
                        fechaCreacion = Convert.ToDateTime(dataRow["fechaCreacion"].ToString()),
                        elemento = (Elemento)int.Parse(dataRow["elemento"].ToString())
                    });
                }
            }

            return listaComentarios;
        }

        /// <summary>
        /// Returns every trip's flow row for a remision, or null when it has none, not an empty
        /// list. Unlike obtenerFlujoRemision, it does not load the trip product lines. The
        /// idSucursal argument is not bound to the query.
        /// </summary>
        public List<FlujoRemision> obtenerFlujosRemision(long idRemision, long idSucursal, TipoConexion tipoConexion)
        {
            List<FlujoRemision> flujosRemision= null;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRemision", idRemision));
            DataTable dataTableFlujoRemisiones = ExecuteReaderParameters(selectFlujosRemision.ToString(), tipoConexion);
            if (dataTableFlujoRemisiones.Rows.Count > 0)
            {
                flujosRemision = new List<FlujoRemision>();
                foreach (DataRow dataRow in dataTableFlujoRemisiones.Rows)
                {
                    flujosRemision.Add(new FlujoRemision()
                    {
                        idRemision = long.Parse(dataRow["idRemision"].ToString()),
                        estatus = (FlujoPedido)int.Parse(dataRow["estatus"].ToString()),
                        fechaGuardado = Convert.ToDateTime(dataRow["fechaGuardado"].ToString()),
                        fechaImpreso = Convert.ToDateTime(dataRow["fechaImpreso"].ToString()),
                        usuarioImpresion = dataRow["usuarioImpresion"].ToString(),
                        fechaProceso = Convert.ToDateTime(dataRow["fechaProceso"].ToString()),
                        usuarioProceso = dataRow["usuarioProceso"].ToString(),
                        fechaCargando = Convert.ToDateTime(dataRow["fechaCargando"].ToString()),
                        usuarioCargando = dataRow["usuarioCargando"].ToString(),
                        fechaRuta = Convert.ToDateTime(dataRow["fechaRuta"].ToString()),
                        usuarioRuta = dataRow["usuarioRuta"].ToString(),
                        observacionSalida = dataRow["observacionSalida"].ToString(),
                        chofer = new Empleado()
                        {
                            idEmpleado = long.Parse(dataRow["chofer"].ToString())
                        },
                        camion = new Camion()
                        {
                            idCamion = long.Parse(dataRow["idCamion"].ToString())
                        },
                        checador = new Empleado()
                        {
                            idEmpleado = long.Parse(dataRow["checador"].ToString())
                        },
                        fechaEntregado = Convert.ToDateTime(dataRow["fechaEntregado"].ToString()),
                        usuarioEntregado = dataRow["usuarioEntregado"].ToString(),
                        observacionEntrega = dataRow["observacionEntrega"].ToString(),
                        fechaCancelado = Convert.ToDateTime(dataRow["fechaCancelado"].ToString()),
                        usuarioCancelado = dataRow["usuarioCancelado"].ToString(),
                        motivoCancelacion = dataRow["motivoCancelacion"].ToString(),
                        usuarioClienteLleva = dataRow["usuarioClienteLleva"].ToString(),
                        fechaClienteLleva = Convert.ToDateTime(dataRow["fechaClienteLleva"].ToString()),
                        usuarioFrente = dataRow["usuarioFrente"].ToString(),
                        fechaFrente = Convert.ToDateTime(dataRow["fechaFrente"].ToString()),
                        idSucursalFrente = long.Parse(dataRow["idSucursalFrente"].ToString()),
                        numeroViaje = int.Parse(dataRow["numeroViaje"].ToString()),
                        fechaNoEntregado = Convert.ToDateTime(dataRow["fechaNoEntregado"].ToString()),
                        usuarioNoEntregado = dataRow["usuarioNoEntregado"].ToString(),
                        observacionNoEntregado = dataRow["observacionNoEntregado"].ToString(),
                        viajeCompleto = dataRow["viajeCompleto"].ToString().Equals("1") ? "COMPLETA" : "INCOMPLETA"
                    });
                }
            }
            return flujosRemision;
        }

        public int guardarProductosEnvioRemision(long idRemisionTraspaso, int numeroViaje, List<Common.Entities.ProductoEnvio> productosViaje, TipoElemento tipoElemento, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRemision", idRemisionTraspaso));
            parameters.Add(new MySqlParameter("@numeroViaje", numeroViaje));
            insertProductosViajeRemision = new StringBuilder(string.Format("insert into {0} (idRemisionTraspaso,idProducto,cantidad,cantidadEnviar,precio,importe,iva,subtotal,descuento,total,numeroViaje,idProductoRemision) values ", Tablas.PRODUCTO_VIAJE_REMISION));
            List<String> detalleProductos = new List<string>();
            foreach (Common.Entities.ProductoEnvio productoViaje in productosViaje)
            {
                // Line values are formatted into the SQL text in the invariant culture, as in
                // guardar.
                detalleProductos.Add(String.Format(CultureInfo.InvariantCulture, "({0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11})", idRemisionTraspaso, productoViaje.idProducto, productoViaje.cantidad, productoViaje.cantidadEnviar, productoViaje.precio, productoViaje.importe, productoViaje.iva, productoViaje.subtotal, productoViaje.descuento, productoViaje.total, numeroViaje,productoViaje.idProductoRemision));
            }
            insertProductosViajeRemision.Append(String.Join(",", detalleProductos));
            insertProductosViajeRemision.Append(";");
            // The table marked complete depends on the connection and the element type. A Sucursal
            // connection updates the ENVIO table by idRemision for both element types. Otherwise a
            // remision updates its flow row, and a transfer updates FLUJO_TRASPASO by idTraspaso.
            if (tipoConexion == TipoConexion.Sucursal)
            {
                insertProductosViajeRemision.Append(string.Format("update {0} set viajeCompleto=1 where idRemision=@idRemision and numeroViaje=@numeroViaje", Tablas.ENVIO));
            }
            else
            {
                if (tipoElemento == TipoElemento.Remision)
                {
                    insertProductosViajeRemision.Append(string.Format("update {0} set viajeCompleto=1 where idRemision=@idRemision and numeroViaje=@numeroViaje", Tablas.FLUJO_REMISION));
                }
                else
                {
                    insertProductosViajeRemision.Append(string.Format("update {0} set viajeCompleto=1 where idTraspaso=@idRemision and numeroViaje=@numeroViaje", Tablas.FLUJO_TRASPASO));
                }
            }
            return ExecuteNonQuery(insertProductosViajeRemision.ToString(), tipoConexion);
        }

        /// <summary>
        /// Deletes one trip's flow row only while viajeCompleto is 0. A trip marked complete by
        /// guardarProductosEnvioRemision is never removed here. It returns the number of rows
        /// deleted.
        /// </summary>
        public int eliminarFlujoEnvio(long idRemisionTraspaso, int numeroViaje, TipoElemento tipoElemento, TipoConexion tipoConexion)
        {
            int resultado = 0;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRemision", idRemisionTraspaso));
            parameters.Add(new MySqlParameter("@numeroViaje", numeroViaje));
            if (tipoElemento == TipoElemento.Remision)
            {
                // For remisiones, a Sucursal connection deletes from the ENVIO table, and any
                // other connection deletes from the remision flow table.
                if (tipoConexion == TipoConexion.Sucursal) {
                    resultado = ExecuteNonQuery(string.Format("delete from {0} where idRemision=@idRemision and numeroViaje=@numeroViaje and viajeCompleto=0 ", Tablas.ENVIO), tipoConexion);
                }
                else
                {
                    resultado = ExecuteNonQuery(string.Format("delete from {0} where idRemision=@idRemision and numeroViaje=@numeroViaje and viajeCompleto=0 ", Tablas.FLUJO_REMISION), tipoConexion);
                }
            }else
            {
                // For transfers, the row is deleted from FLUJO_TRASPASO by idTraspaso, whatever
                // the connection type.
                resultado = ExecuteNonQuery(string.Format("delete from {0} where idTraspaso=@idRemision and numeroViaje=@numeroViaje and viajeCompleto=0 ", Tablas.FLUJO_TRASPASO), tipoConexion);
            }
            return resultado;
        }
    }
}
