/*
 * Provides create, read and update endpoints for Limpieza rows, located by Equipoid, each using
 * the ApplicationDbContext passed to the constructor. GET returns every row, or the first row
 * whose Equipoid matches the route id. POST inserts the body as a new row, and PUT overwrites the
 * schedule fields of the first matching row. This controller has no delete endpoint.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using SeldaLin.Entidades;

namespace SeldaLin.Controllers
{
    [ApiController]
    [Route("api/limpieza")]
    public class LimpiezaController : ControllerBase
    {
        private readonly ApplicationDbContext context;

        /// <summary>
        /// The context arrives by dependency injection; the controller only reads it through the
        /// readonly field and never disposes it.
        /// </summary>
        public LimpiezaController(ApplicationDbContext context)
        {
            this.context = context;
        }

        [HttpGet]
        public async Task<ActionResult<List<Limpieza>>> Get()
        {
            try
            {
                var limpieza = await context.Limpieza.ToListAsync();
                return limpieza;
            }
            catch (Exception ex)
            {
                // ex.Message is sent back verbatim as the 400 body, so database error text reaches
                // the caller.
                return BadRequest(ex.Message);

            }
        }

        [HttpGet("{id:int}")]
        public async Task<ActionResult<Limpieza>> Get(int id)
        {
            try
            {
                var limpieza = await context.Limpieza.FirstOrDefaultAsync(x => x.Equipoid == id);
                return limpieza;
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);

            }
        }

        [HttpPost]
        public async Task<ActionResult> Post(Limpieza limpieza)
        {
            try
            {
                context.Add(limpieza);
                await context.SaveChangesAsync();
                // Ok() carries no body, so the caller doesn't receive the inserted row or any
                // generated key.
                return Ok();
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);

            }
        }

        [HttpPut("{id:int}")]
        public async Task<ActionResult> Put(Limpieza limpieza, int id)
        {
            // For example, PUT api/limpieza/7 edits the first row with Equipoid 7. If none exists,
            // the response is 404 and nothing is saved.
            var lim = await context.Limpieza.FirstOrDefaultAsync(u => u.Equipoid == id);
            if (lim == null)
            {
                return NotFound();
            }
            lim.Diario = limpieza.Diario;
            lim.Semanal = limpieza.Semanal;
            lim.Quincenal = limpieza.Quincenal;
            lim.Mensual = limpieza.Mensual;
            lim.Bimestral = limpieza.Bimestral;
            lim.Trimestral = limpieza.Trimestral;
            lim.Cuatrimestral = limpieza.Cuatrimestral;
            lim.Semestral = limpieza.Semestral;
            lim.Anual = limpieza.Anual;
            lim.Bianual = limpieza.Bianual;
            lim.Trianual = limpieza.Trianual;
            lim.Cuatrianual = limpieza.Cuatrianual;
            lim.Otro = limpieza.Otro;
            lim.Equipoid = id;

            await context.SaveChangesAsync();
            return Ok();
        }
    }
}
