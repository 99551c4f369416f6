/*
 * Serves water-flow readings as totals for charts and tables. Queries on Agua sum Flujo per hour
 * or per area for today or a requested day. Queries on TotalizadoAgua sum ConsumoTotal per hour,
 * per area or per calendar day. Each query is translated by EF Core and runs in the database, and
 * any exception becomes a 400 response carrying its message. A static holder keeps one real-time
 * object shared across all requests: the POST action replaces it and ObtenerObjeto returns
 * whichever instance was stored last.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using SeldaLin.Modelos;
using System.Collections.Generic;
using System;
using System.Linq;
using SeldaLin.Entidades;
using Microsoft.EntityFrameworkCore;
using SeldaLin.Helpers;

namespace SeldaLin.Controllers
{
    [ApiController]
    [Route("api/agua")]
    public class AguaController : ControllerBase
    {
        private readonly ApplicationDbContext context;

        public AguaController(ApplicationDbContext context)
        {
            this.context = context;
        }

        [HttpGet("[action]")]
        public async Task<ActionResult<List<GraficaAguaConsumoDTO>>> ConsumoActual()
        {
            try
            {
                // Only JAPAMA and TAXTES rows dated today are read, and grouping is by hour and
                // area, so each hour can yield up to two entries, one per area. For example,
                // JAPAMA readings at 09:05 and 09:40 with Flujo 3 and 4 give Hora 9, Flujo 7.
                List<GraficaAguaConsumoDTO> x =
                    await context.Agua
                    .Where(a => (a.Area == "JAPAMA" || a.Area == "TAXTES") && a.Fecha.Date == DateTime.Today)
                    .GroupBy(a => new { a.Fecha.Hour, a.Area })
                    .Select(group => new GraficaAguaConsumoDTO
                    {
                        Hora = group.Key.Hour,
                        Flujo = group.Sum(a => a.Flujo),
                        Area = group.Key.Area,
                    })
                    .OrderBy(a => a.Hora)
                    .ToListAsync();
                return x;
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }
        [HttpGet("[action]")]
        public async Task<ActionResult<List<GraficaAguaAreaDTO>>> ConsumoActualArea()
        {
            try
            {
                // Covers every area with readings today and produces one total per area, sorted by
                // area name.
                List<GraficaAguaAreaDTO> consumoPorArea =  await context.Agua
                    .Where(a => a.Fecha.Date == DateTime.Today)
                    .GroupBy(a => a.Area)
                    .Select(group => new GraficaAguaAreaDTO
                    {
                        Area = group.Key,
                        SumaFlujo = group.Sum(a => a.Flujo),
                    })
                    .OrderBy(a => a.Area)
                    .ToListAsync();
                
                return consumoPorArea;
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }
        [HttpPut("[action]")]
        public async Task<ActionResult<List<GraficaAguaConsumoDTO>>> ConsumoPorFechaYArea([FromBody] MiObjetoConFechasYAreas datos)
        {
            try
            {
                // Only the calendar day of FechaInicio is queried, from its midnight up to but
                // excluding the next midnight; FechaFin is not read here.
                var fechaInicio = datos.FechaInicio.Date;
                var fechaFin = fechaInicio.AddDays(1);

                // Grouping by hour alone merges all requested areas into one total per hour, so
                // Area is left unset in each result.
                List<GraficaAguaConsumoDTO> x =
                    await context.Agua
                    .Where(a => a.Fecha >= fechaInicio && a.Fecha < fechaFin && datos.Areas.Contains(a.Area))
                    .GroupBy(a => new { a.Fecha.Hour })
                    .Select(group => new GraficaAguaConsumoDTO
                    {
                        Hora = group.Key.Hour,
                        Flujo = group.Sum(a => a.Flujo),
                    })
                    .OrderBy(a => a.Hora)
                    .ToListAsync();
                return x;
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        [HttpGet("[action]/{area}")]
        public async Task<ActionResult<List<GraficaAguaConsumoDTO>>> ConsumoTotalizadoHistorico(string area)
        {
            try
            {

                // The route segment selects the area, and rows are filtered by FechaReporte rather
                // than Fecha, limited to today.
                List<GraficaAguaConsumoDTO> x =
                    await context.TotalizadoAgua
                    .Where(a => a.Area == area && a.FechaReporte.Date == DateTime.Today)
                    .GroupBy(a => new { a.FechaReporte.Hour, a.Area })
                    .Select(group => new GraficaAguaConsumoDTO
                    {
                        Hora = group.Key.Hour,
                        Flujo = group.Sum(a => a.ConsumoTotal),
                        Area = group.Key.Area,
                    })
                    .OrderBy(a => a.Hora)
                    .ToListAsync();
                return x;
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// The DateTime route constraint makes a segment that does not parse as a date fail to
        /// match this action.
        /// </summary>
        [HttpGet("[action]/{fecha:DateTime}")]
        public async Task<ActionResult<List<BusquedaTotalizadoDTO>>> TablaTotalizado(DateTime fecha)
        {
            try
            {
                var fechaBusqueda = fecha.Date;
                List<BusquedaTotalizadoDTO> x =
                    await context.TotalizadoAgua
                    .Where(a => a.Fecha.Date == fechaBusqueda)
                    .GroupBy(a => a.Area)
                    .Select(group => new BusquedaTotalizadoDTO
                    {
                        Fecha = group.Min(a => a.Fecha).ToString("yyyy-MM-dd"),
                        Area = group.Key,
                        Consumo = group.Sum(a => a.ConsumoTotal),
                    })
                    .OrderBy(a => a.Area)
                    .ToListAsync();
                return x;
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        [HttpPut("[action]")]
        public async Task<ActionResult<List<BusquedaTotalizadoAreaDTO>>> TablaTotalizadoArea([FromBody] MiObjetoConFechasYAreas datos)
        {
            try
            {
                var dateStart= datos.FechaInicio.Date;
                // Adding one day to FechaFin makes its whole day part of the range. For example, a
                // Monday start and a Wednesday end reads rows up to, but not including, Thursday's
                // midnight.
                var dateEnd = datos.FechaFin.Date.AddDays(1);

                var final = await context.TotalizadoAgua.Where(a => a.Fecha >= dateStart && a.Fecha < dateEnd 
                && datos.Areas.Contains(a.Area)).GroupBy(a => a.Fecha.Date)
                        .Select(group => new
                        {
                            Fecha = group.Key,
                            Consumo = group.Sum(a => a.ConsumoTotal),
                        })
                        .OrderBy(a => a.Fecha)
                        .ToListAsync();

                // Formatting and the weekday calculation run in memory after ToListAsync. Dia
                // remaps DayOfWeek (Sunday 0) so that Monday is 1 and Sunday is 7: Sunday gives
                // (0+6)%7+1 = 7, and Monday gives (1+6)%7+1 = 1.
                List<BusquedaTotalizadoAreaDTO> x = final.Select(a => new BusquedaTotalizadoAreaDTO
                {
                    Fecha = a.Fecha.ToString("yyyy-MM-dd"),
                    Dia = (((int)a.Fecha.DayOfWeek + 6) % 7) + 1,
                    Consumo = a.Consumo,
                }).ToList();
                    
                return x;
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }


        /// <summary>
        /// A static property lives for the whole process and is shared by every controller instance
        /// and every request. It starts as a default-constructed object and is lost on restart.
        /// </summary>
        public static class DataStore
        {
            public static dataConsumoRealTime dataConsumoRealTime { get; set; } = new dataConsumoRealTime();
        }

        [HttpGet("[action]")]
        public ActionResult<dataConsumoRealTime> ObtenerObjeto()
        {
            return Ok(DataStore.dataConsumoRealTime);
        }

        /// <summary>
        /// With no route template, this action answers POST on api/agua itself.
        /// </summary>
        [HttpPost]
        public IActionResult ModificarObjeto([FromBody] dataConsumoRealTime objetoModificado)
        {
            // The stored reference is swapped for the bound body as a whole, so the next
            // ObtenerObjeto call returns this instance; nothing is written to the database.
            DataStore.dataConsumoRealTime = objetoModificado;
            return Ok();
        }
    }
}
