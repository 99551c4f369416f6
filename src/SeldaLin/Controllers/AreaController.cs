/*
 * Exposes Area rows over HTTP under api/area: listing them, fetching one with its equipment,
 * running the SAP stored procedure for an area id, inserting and replacing. Every action goes
 * through the injected ApplicationDbContext. The list, SAP and insert actions turn a thrown
 * exception into a 400 carrying the exception message.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using SeldaLin.Entidades;

namespace SeldaLin.Controllers
{
    [ApiController]
    [Route("api/area")]
    public class AreaController : ControllerBase
    {

        private readonly ApplicationDbContext context;
        public AreaController(ApplicationDbContext context)
        {
            this.context = context;
        }

        [HttpGet]
        public async Task<ActionResult<List<Area>>> Get()
        {
            try{
                var areas = await context.Area.ToListAsync();    
                return areas;
            }catch(Exception e){
                return BadRequest(e.Message);
            }
        }

        [HttpGet("{id:int}")]
        public async Task<ActionResult<Area>> Get(int id)
        {
            // Include loads the area's Equipo list in the same query, so the single-area result
            // carries its equipment, while the list action returns areas without it.
            var area = await context.Area.Include(x => x.Equipo)
                .FirstOrDefaultAsync(x => x.IdArea == id);
            if (area == null)
            {
                return NotFound();
            }
            return area;
        }

        [HttpGet("[action]/{id:int}")]
        public async Task<ActionResult<List<numSap>>> SAP([FromRoute] int id){
            try{
                // The id is bound as a SqlParameter named @Id rather than pasted into the EXEC
                // text, and the rows are mapped onto numSap through the context's Set.
                SqlParameter[] parameters = {
                    new SqlParameter("@Id", id)
                };
                List<numSap> SAP = await context.Set<numSap>().
                FromSqlRaw("EXEC SAP @Id", parameters).ToListAsync();

                return Ok(SAP);
            }
            catch (Exception ex)
                {
                    return BadRequest("Error al ejecutar el procedimiento almacenado: " + ex.Message);
                }
        }
    [HttpPost]
    public async Task<ActionResult>Post(Area area){
        try{
            context.Add(area);
            await context.SaveChangesAsync();
            return Ok();
        }
        catch(Exception ex){
            return BadRequest(ex.Message);
        }
        
    }

     [HttpPut("{id:int}")]
    public async Task<ActionResult> Put(Area area, int id){
        // The body's IdArea must equal the route id, as in PUT api/area/3 with IdArea 3; a
        // mismatch returns 400 before any database work.
        if(area.IdArea != id){
            return BadRequest("El id no coincide");
        }
        if(!await context.Area.AnyAsync(x => x.IdArea == id)){
            return NotFound();
        }
        // Update attaches the area as modified, so every column is written from the body, and a
        // null areas value overwrites the stored one.
        context.Update(area);
        await context.SaveChangesAsync();
        return Ok();
    }
}
}
