/*
 * Wraps one SQLite async connection that stores news items, login credentials and Q&A entries, and
 * creates their tables when constructed. Readers filter and sort news by flag and ordering
 * columns, or take the newest rows by descending id. Writers either update or insert a single row,
 * or replace a whole table by deleting all rows and inserting a new list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NORTAVEL.Model;
using SQLite;

namespace NORTAVEL.Data
{
    public class NewsDatabase
    {
        readonly SQLiteAsyncConnection _database;

        //构造函数
        public NewsDatabase(string dbPath)
        {
            
            _database = new SQLiteAsyncConnection(dbPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create);
            // Wait blocks the constructor until each table exists, so no query can run against a
            // missing table.
            _database.CreateTableAsync<NewModel>().Wait();
            _database.CreateTableAsync<UserLoginModel>().Wait();
            _database.CreateTableAsync<QAModel>().Wait();
        }


        //获取、查询用户登录凭证
        public Task<List<UserLoginModel>> GetUserLogin()
        {
            return _database.Table<UserLoginModel>().ToListAsync();
        }

        //保存用户登录信息凭证
        public async Task<int> SaveUserLoginAsync(List<UserLoginModel> user)
        {
           
            await _database.DeleteAllAsync<UserLoginModel>();
            // The true argument makes the library run all inserts in one transaction.
            return await _database.InsertAllAsync(user, true);
        }

        //删除用户登录凭证
        public Task<int> DelUserLoginAsync()
        {
            return _database.DeleteAllAsync<UserLoginModel>();
        }
      
        public Task<List<NewModel>> GetNewsAsync()
        {
            if (_database == null)
            {
                return null;
            }
            return _database.Table<NewModel>().ToListAsync();
        }

        public Task<NewModel> GetNewsAsync(int id)
        {
            if (_database == null)
            {
                return null;
            }
            // FirstOrDefaultAsync yields null when no row has this id.
            return _database.Table<NewModel>().Where(i => i.id == id).FirstOrDefaultAsync();
        }


        public Task<List<NewModel>> GetNewsAsync(int top, int zd)
        {
            // Returns at most top rows whose is_zhiding equals zd, lowest px_id first; for
            // example, top 5 and zd 1 give the five rows flagged 1 with the smallest px_id.
            return _database.Table<NewModel>().Where(i => i.is_zhiding == zd).OrderBy(i => i.px_id).Take(top).ToListAsync();
        }

        public Task<List<NewModel>> GetCGNewsAsync()
        {
            // A value of 0 keeps a row out of this list, and nonzero values set its order.
            return _database.Table<NewModel>().Where(i => i.app_chengGongAnLi != 0).OrderBy(i => i.app_chengGongAnLi).ToListAsync();
        }

        public Task<List<NewModel>> GetMJNewsAsync()
        {
            return _database.Table<NewModel>().Where(i => i.app_touZiMiJi != 0).OrderBy(i => i.app_touZiMiJi).ToListAsync();
        }

        public Task<List<NewModel>> GetHNewsAsync(int top)
        {
            // The highest ids come first, so this returns the top most recently inserted rows.
            return _database.Table<NewModel>().OrderByDescending(i => i.id).Take(top).ToListAsync();
        }


        public Task<List<NewModel>> GetShouYeNewsAsync()
        {
            if (_database == null)
            {
                return null;
            }
            return _database.Table<NewModel>().Where(i => i.is_shouye == 1).OrderBy(i => i.px_id).ToListAsync();
        }

        public async Task<List<NewModel>> GetNewsAsync(int[] ids)
        {
            // Contains is translated into an IN test against the array, so only rows whose id
            // appears in ids are returned.
            return await _database.Table<NewModel>().Where(i => ids.Contains(i.id)).ToListAsync();

        }

        public Task<int> SaveNewsAsync(NewModel note)
        {
            // An id of 0 marks a new row to insert; any other id updates the row with that primary
            // key.
            if (note.id != 0)
            {
                return _database.UpdateAsync(note);
            }
            else
            {
                return _database.InsertAsync(note);
            }
        }

        public async Task<int> SaveNewsAllAsync(List<NewModel> note)
        {
            // 删除和插入在同一事务中完成，同步期间读新闻的页面不会读到空表
            int count = 0;
            // InsertAll is passed false because it already runs inside this transaction; count is
            // set inside the lambda and read only after the await completes.
            await _database.RunInTransactionAsync(db => { db.DeleteAll<NewModel>(); count = db.InsertAll(note, false); });
            return count;
        }

        public Task<int> InsertAllAsync(List<NewModel> note)
        {        
            // OR REPLACE overwrites rows that share a primary key and keeps all other rows, unlike
            // SaveNewsAllAsync, which clears the table first.
            return _database.InsertAllAsync(note, "OR REPLACE", true);
        }


        public Task<int> DeleteNewsAsync(NewModel note)
        {
            return _database.DeleteAsync(note);
        }


        public Task<int> DeleteNewsAllAsync()
        {
            return _database.DeleteAllAsync<NewModel>();
        }

        public async Task<int> SaveTableAllAsync<T>(List<T> t)
        {
            // Empties the table for T before inserting the list, so the table ends up holding only
            // the rows in t.
            await _database.DeleteAllAsync<T>();
            return await _database.InsertAllAsync(t, true);
        }

        public Task<List<QAModel>> GetQaAsync()
        {
            if (_database == null)
            {
                return null;
            }
            return _database.Table<QAModel>().ToListAsync();
        }

        public Task<QAModel> GetQaAsyncByid(int id)
        {
            if (_database == null)
            {
                return null;
            }
            return _database.Table<QAModel>().Where(i => i.id == id).FirstOrDefaultAsync();
        }



        public Task<List<QAModel>> GetQaAsync(int top)
        {
            // Skips entries with a null or empty answer and returns at most top of them, newest id
            // first.
            return _database.Table<QAModel>().OrderByDescending(i => i.id).Where(i=>i.answers!=null&&i.answers!="").Take(top).ToListAsync();
        }


        public Task<List<QAModel>> GetQaMainAsync()
        {
            // Only entries with shouye equal to 1 and a non-empty answer, in ascending px order.
            return _database.Table<QAModel>().OrderBy(i => i.px).Where(i => i.answers != null && i.shouye==1 && i.answers!="").ToListAsync();
        }
    }
}
