/*
 * Exposes the Lubricacion records at api/lubricacion through a list action, a lookup by Equipoid,
 * an insert and an update. Data flows from the JSON body into Entity Framework tracked entities
 * and is written out through SaveChangesAsync. Reads go straight from DbSet queries to the
 * response. GET and POST wrap their database work in try/catch and return 400 with the exception
 * message, whereas exceptions in PUT propagate.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using SeldaLin.Entidades;

namespace SeldaLin.Controllers
{
    [ApiController]
    [Route("api/lubricacion")]
    public class LubricacionController:ControllerBase
    {
        private readonly ApplicationDbContext context;

        public LubricacionController(ApplicationDbContext context)
        {
            this.context = context;
        }

        [HttpGet]
        public async Task<ActionResult<List<Lubricacion>>> Get()
        {
            try
            {
                // ToListAsync runs the query and materializes every row before the response is
                // written.
                var lubricacion = await context.Lubricacion.ToListAsync();
                return lubricacion;
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);

            }
        }

        [HttpGet("{id:int}")]
        public async Task<ActionResult<Lubricacion>> Get(int id)
        {
            try
            {
                // Returning the entity, possibly null, relies on the implicit conversion to
                // ActionResult<Lubricacion>.
                var lubricacion = await context.Lubricacion.FirstOrDefaultAsync(x => x.Equipoid == id);
                return lubricacion;
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);

            }
        }

        [HttpPost]
        public async Task<ActionResult> Post(Lubricacion lubricacion)
        {
            try
            {
                context.Add(lubricacion);
                await context.SaveChangesAsync();
                return Ok();
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);

            }
        }

        [HttpPut("{id:int}")]
        public async Task<ActionResult> Put(Lubricacion lubricacion, int id)
        {
            // Looking up by the route id before copying means a missing row yields 404 rather than
            // an insert.
            var lubr = await context.Lubricacion.FirstOrDefaultAsync(u => u.Equipoid == id);
            if (lubr == null)
            {
                return NotFound();
            }
            // Change tracking compares each property against its loaded value, so a field assigned
            // its existing value produces no column update.
            lubr.Diario = lubricacion.Diario;
            lubr.Semanal = lubricacion.Semanal;
            lubr.Quincenal = lubricacion.Quincenal;
            lubr.Mensual = lubricacion.Mensual;
            lubr.Bimestral = lubricacion.Bimestral;
            lubr.Trimestral = lubricacion.Trimestral;
            lubr.Cuatrimestral = lubricacion.Cuatrimestral;
            lubr.Semestral = lubricacion.Semestral;
            lubr.Anual = lubricacion.Anual;
            lubr.Bianual = lubricacion.Bianual;
            lubr.Trianual = lubricacion.Trianual;
            lubr.Cuatrianual = lubricacion.Cuatrianual;
            lubr.Otro = lubricacion.Otro;
            // The row was found by Equipoid == id, so this assignment keeps the value at id.
            lubr.Equipoid = id;

            await context.SaveChangesAsync();
            return Ok();
        }
    }
}
