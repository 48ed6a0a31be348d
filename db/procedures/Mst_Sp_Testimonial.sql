CREATE OR REPLACE FUNCTION "Mst_Sp_Testimonial"(
    action text,
    activestatus int DEFAULT 0,
    displayonconferences int DEFAULT 0,
    displayonhome int DEFAULT 0,
    displayorder int DEFAULT 0,
    testimonialid int DEFAULT 0,
    testimonialimages text DEFAULT '',
    testimonialmessage text DEFAULT '',
    testimonialname text DEFAULT '',
    testimonialnameurl text DEFAULT '',
    testimonialpunchline text DEFAULT '',
    testimonialvideo text DEFAULT '',
    updatedby text DEFAULT ''
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SelectAllTestimonial' THEN
        OPEN c FOR SELECT * FROM "TestimonialData"
            WHERE testimonialname = '' OR strpos(lower("TestimonialName"), lower(testimonialname)) > 0
            ORDER BY "DisplayOrder", "TestimonialID";
        RETURN NEXT c;
    ELSIF action = 'SelectAllTestimonialForDD' THEN
        OPEN c FOR SELECT "TestimonialID", "TestimonialName" FROM "TestimonialData" ORDER BY "TestimonialName";
        RETURN NEXT c;
    ELSIF action = 'SelectTestimonialByID' THEN
        OPEN c FOR SELECT * FROM "TestimonialData" WHERE "TestimonialID" = testimonialid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewTestimonial' THEN
        INSERT INTO "TestimonialData" ("TestimonialName", "TestimonialNameURL", "TestimonialImages", "DisplayOrder",
            "ActiveStatus", "DisplayOnHome", "DisplayOnConferences", "TestimonialPunchline", "TestimonialVideo", "TestimonialMessage")
        VALUES (testimonialname, testimonialnameurl, testimonialimages, displayorder,
            activestatus, displayonhome, displayonconferences, testimonialpunchline, testimonialvideo, testimonialmessage)
        RETURNING "TestimonialID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateTestimonialByID' THEN
        UPDATE "TestimonialData" SET "TestimonialName" = testimonialname, "TestimonialNameURL" = testimonialnameurl,
            "TestimonialImages" = testimonialimages, "DisplayOrder" = displayorder, "ActiveStatus" = activestatus,
            "DisplayOnHome" = displayonhome, "DisplayOnConferences" = displayonconferences,
            "TestimonialPunchline" = testimonialpunchline, "TestimonialVideo" = testimonialvideo,
            "TestimonialMessage" = testimonialmessage
        WHERE "TestimonialID" = testimonialid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateTestimonialDisplayOrder' THEN
        UPDATE "TestimonialData" SET "DisplayOrder" = displayorder WHERE "TestimonialID" = testimonialid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeletTestimonialByID' THEN
        DELETE FROM "TestimonialData" WHERE "TestimonialID" = testimonialid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectMaxDisplayOrder' THEN
        OPEN c FOR SELECT COALESCE(MAX("DisplayOrder"), 0) FROM "TestimonialData";
        RETURN NEXT c;
    ELSIF action = 'UpdateStatusInBulkByAdmin' THEN
        UPDATE "TestimonialData" SET "ActiveStatus" = CASE WHEN "ActiveStatus" = 1 THEN 0 ELSE 1 END, "UpdatedBy" = updatedby
        WHERE "TestimonialID" = ANY (string_to_array(testimonialname, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectTop5ActiveTestimonialByDisplayOnHome' THEN
        OPEN c FOR SELECT * FROM "TestimonialData" WHERE "ActiveStatus" = 1 AND "DisplayOnHome" = 1
            ORDER BY "DisplayOrder", "TestimonialID" LIMIT 5;
        RETURN NEXT c;
    ELSIF action = 'SelectTop6ActiveTestimonialByDisplayOnConferences' THEN
        OPEN c FOR SELECT * FROM "TestimonialData" WHERE "ActiveStatus" = 1 AND "DisplayOnConferences" = 1
            ORDER BY "DisplayOrder", "TestimonialID" LIMIT 6;
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveTestimonial' THEN
        OPEN c FOR SELECT * FROM "TestimonialData" WHERE "ActiveStatus" = 1 ORDER BY "DisplayOrder", "TestimonialID";
        RETURN NEXT c;
    END IF;
END
$$;
