/*
 * Reads and writes Electrico rows under api/electrico. A single row is addressed by its Equipoid,
 * the equipment id, not by its own key IdE. Post inserts the body as sent. Put loads the row for
 * that equipment and copies the thirteen period fields onto it, so that saving the tracked entity
 * updates it.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using SeldaLin.Entidades;

namespace SeldaLin.Controllers
{
    [ApiController]
    [Route("api/electrico")]
    public class ElectricoController : ControllerBase
    {
        private readonly ApplicationDbContext context;

        public ElectricoController(ApplicationDbContext context)
        {
            this.context = context;
        }

        [HttpGet]
        public async Task<ActionResult<List<Electrico>>> Get()
        {
            try{
                var electricos = await context.Electrico.ToListAsync();
                return electricos;
            }
            catch (Exception ex){
                return BadRequest(ex.Message);
            }
        }

        [HttpGet("{id:int}")]
        public async Task<ActionResult<Electrico>> Get(int id)
        {
            try{
                // FirstOrDefaultAsync takes the first row whose Equipoid matches; when none
                // matches, null is passed back as the result.
                var electrico = await context.Electrico.FirstOrDefaultAsync(x => x.Equipoid == id);

                return electrico;
            }
            catch (Exception ex){
                return BadRequest(ex.Message);
            }

        }

        [HttpPost]
        public async Task<ActionResult> Post(Electrico electrico)
        {
            try{
            context.Add(electrico);
            await context.SaveChangesAsync();
            return Ok();
            }
              catch(Exception ex){
                return BadRequest(ex.Message);
            }
        }

        [HttpPut("{id:int}")]
        public async Task<ActionResult> Put(Electrico electrico, int id){
            // Loading through the context tracks the row, so the assignments below are enough for
            // SaveChangesAsync to write only the changed columns; IdE from the body is never read.
            var actualizarElectrico = await context.Electrico.FirstOrDefaultAsync(u => u.Equipoid == id);
            
            if(actualizarElectrico == null){
                return NotFound();
            }
            
            actualizarElectrico.Diario = electrico.Diario;
            actualizarElectrico.Semanal = electrico.Semanal;
            actualizarElectrico.Quincenal = electrico.Quincenal;
            actualizarElectrico.Mensual = electrico.Mensual;
            actualizarElectrico.Bimestral = electrico.Bimestral;
            actualizarElectrico.Trimestral = electrico.Trimestral;
            actualizarElectrico.Cuatrimestral = electrico.Cuatrimestral;
            actualizarElectrico.Semestral = electrico.Semestral;
            actualizarElectrico.Anual = electrico.Anual;
            actualizarElectrico.Bianual = electrico.Bianual;
            actualizarElectrico.Trianual = electrico.Trianual;
            actualizarElectrico.Cuatrianual = electrico.Cuatrianual;
            actualizarElectrico.Otro = electrico.Otro;
            // Equipoid is set from the route, so the row keeps the equipment id it was found by,
            // whatever the body holds.
            actualizarElectrico.Equipoid = id;

            await context.SaveChangesAsync();

            return Ok();
        }
    }
}
