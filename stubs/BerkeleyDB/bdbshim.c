/*
 * Stand-in for the native part of the Berkeley DB .NET API: a small C shim over Debian's
 * libdb5.3 (the real Berkeley DB engine), called by BerkeleyDB.cs through P/Invoke. It opens
 * B-tree files, puts and deletes records and walks them with cursors.
 */
#include <string.h>
#include <db.h>

/* Cursor moves, as numbered in BerkeleyDB.cs. */
enum { MOVE_FIRST, MOVE_NEXT, MOVE_LAST, MOVE_EXACT, MOVE_RANGE };

static void set_dbt(DBT *dbt, const void *data, int size)
{
    memset(dbt, 0, sizeof(DBT));
    dbt->data = (void *)data;
    dbt->size = (u_int32_t)size;
}

int bdbshim_open(const char *file, int create, DB **out)
{
    DB *db;
    int ret = db_create(&db, NULL, 0);
    if (ret != 0)
        return ret;
    ret = db->open(db, NULL, file, NULL, DB_BTREE, create ? DB_CREATE : 0, 0664);
    if (ret != 0) {
        db->close(db, 0);
        return ret;
    }
    *out = db;
    return 0;
}

int bdbshim_close(DB *db)
{
    return db->close(db, 0);
}

int bdbshim_put(DB *db, const void *key, int keylen, const void *data, int datalen)
{
    DBT k, d;
    set_dbt(&k, key, keylen);
    set_dbt(&d, data, datalen);
    return db->put(db, NULL, &k, &d, 0);
}

int bdbshim_del(DB *db, const void *key, int keylen)
{
    DBT k;
    set_dbt(&k, key, keylen);
    return db->del(db, NULL, &k, 0);
}

int bdbshim_cursor(DB *db, DBC **out)
{
    return db->cursor(db, NULL, out, 0);
}

int bdbshim_cursor_close(DBC *dbc)
{
    return dbc->close(dbc);
}

/* Moves the cursor; on success the key and data point into libdb's memory until the next call. */
int bdbshim_cursor_get(DBC *dbc, int move, const void *setkey, int setkeylen,
                       void **key, int *keylen, void **data, int *datalen)
{
    static const u_int32_t flags[] = { DB_FIRST, DB_NEXT, DB_LAST, DB_SET, DB_SET_RANGE };
    DBT k, d;
    int ret;
    set_dbt(&k, setkey, setkeylen);
    set_dbt(&d, NULL, 0);
    ret = dbc->get(dbc, &k, &d, flags[move]);
    if (ret != 0)
        return ret;
    *key = k.data;
    *keylen = (int)k.size;
    *data = d.data;
    *datalen = (int)d.size;
    return 0;
}

int bdbshim_notfound(void)
{
    return DB_NOTFOUND;
}

const char *bdbshim_strerror(int err)
{
    return db_strerror(err);
}
