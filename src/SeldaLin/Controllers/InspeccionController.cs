/*
 * Exposes REST endpoints over the Inspeccion table to list all rows, fetch one by Equipoid, insert
 * a row, and overwrite the schedule fields of an existing row. Each action works through the
 * injected ApplicationDbContext, reading or tracking entities and committing with
 * SaveChangesAsync. The read and insert actions turn any exception into a 400 response carrying
 * the exception message.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using SeldaLin.Entidades;

namespace SeldaLin.Controllers
{
    [ApiController]
    [Route("api/inspeccion")]
    public class InspeccionController : ControllerBase
    {
        private readonly ApplicationDbContext context;

        public InspeccionController(ApplicationDbContext context)
        {
            this.context = context;
        }

        [HttpGet]
        public async Task<ActionResult<List<Inspeccion>>> Get()
        {
            try
            {
                // Loads the whole table with no filter or paging, so the response size grows with
                // the row count.
                var inspeccion = await context.Inspeccion.ToListAsync();
                return inspeccion;
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);

            }
        }

        [HttpGet("{id:int}")]
        public async Task<ActionResult<Inspeccion>> Get(int id)
        {
            try
            {
                // Matches on Equipoid rather than a primary key. When no row matches, the action
                // returns a null value instead of NotFound. When several rows share one Equipoid,
                // the row picked depends on database order.
                var inspeccion = await context.Inspeccion.FirstOrDefaultAsync(x => x.Equipoid == id);
                return inspeccion;
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);

            }
        }

        [HttpPost]
        public async Task<ActionResult> Post(Inspeccion inspeccion)
        {
            try
            {
                context.Add(inspeccion);
                await context.SaveChangesAsync();
                return Ok();
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
                
            }
        }

        [HttpPut("{id:int}")]
        public async Task<ActionResult> Put(Inspeccion inspeccion, int id)
        {
            // The row comes back tracked, so assigning its properties below is enough for
            // SaveChangesAsync to issue an UPDATE. This action has no try/catch, so database
            // errors are not mapped to 400.
            var inspec = await context.Inspeccion.FirstOrDefaultAsync(u => u.Equipoid == id);
            if (inspec == null)
            {
                return NotFound();
            }
            inspec.Diario = inspeccion.Diario;
            inspec.Semanal = inspeccion.Semanal;
            inspec.Quincenal = inspeccion.Quincenal;
            inspec.Mensual = inspeccion.Mensual;
            inspec.Bimestral = inspeccion.Bimestral;
            inspec.Trimestral = inspeccion.Trimestral;
            inspec.Cuatrimestral = inspeccion.Cuatrimestral;
            inspec.Semestral = inspeccion.Semestral;
            inspec.Anual = inspeccion.Anual;
            inspec.Bianual = inspeccion.Bianual;
            inspec.Trianual = inspeccion.Trianual;
            inspec.Cuatrianual = inspeccion.Cuatrianual;
            inspec.Otro = inspeccion.Otro;
            // The route id wins over any Equipoid sent in the body.
            inspec.Equipoid = id;

            await context.SaveChangesAsync();
            return Ok();
        }

    }
    
}
